using CORE.Domain.Entities;
using System.Collections.Generic;

namespace CORE.Application.Interfaces
{
    /// <summary>
    /// Operações de aplicação comuns aos cadastros
    /// </summary>
    public interface IAppServiceBase<T> where T : class
    {
        List<T> Get();
        List<T> Get(T filter);
        T GetById(int id);
        int Create(T entity);
        void Edit(T entity);
        void Delete(int id);
    }

    public interface IUserApplication : IAppServiceBase<User>
    {
        User SignIn(User user);
        void ChangePassword(User user, string newPassword);
        void ResetPassword(string email);
    }

    public interface IFuncionarioApplication : IAppServiceBase<Funcionario>
    {
        List<Funcionario> PrazoDeExperienciaProximoDoVencimento(int idCompany);
    }

    public interface IProfileXFormApplication
    {
        List<ProfileXForm> GetProfileForm(ProfileXForm filter);
        ProfileXForm GetProfileFormById(int id);
        int Create(ProfileXForm entity);
        void Edit(ProfileXForm entity);
        void Delete(int id);
    }

    public interface IFormApplication
    {
        List<Form> Get();
        List<Form> Get(Form filter);
        Form GetById(int id);
        void Edit(Form entity);
    }

    public interface IConfigurationApplication
    {
        ConfigurationSystem GetConfiguration();
        void Edit(ConfigurationSystem entity);
    }

    public interface IDocumentoApplication
    {
        int Create(Documento entity);
        Documento GetById(int id);
    }

    public interface IProfileApplication : IAppServiceBase<Profile> { }
    public interface ICargoApplication : IAppServiceBase<Cargo> { }
    public interface ILojaApplication : IAppServiceBase<Loja> { }
    public interface IMapApplication { }
}
