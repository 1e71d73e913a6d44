/*
 * Declares the contracts the UI layer calls for each register. User, Funcionario, Profile, Cargo
 * and Loja extend IServiceBase for the shared Get, GetById, Create, Edit and Delete. ProfileXForm,
 * Form, Configuration and Documento each list their own smaller set of operations, and
 * IMapApplication declares no members at all.
 */
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace CORE.Application.Interfaces
{
    public interface IUserApplication : IServiceBase<User>
    {
        User SignIn(User user);
        void ChangePassword(User user, string newPassword);
        void ResetPassword(string email);
    }

    public interface IFuncionarioApplication : IServiceBase<Funcionario>
    {
        /// <summary>
        /// The domain service of the same name returns active employees who are 35 to 45 or 80 to
        /// 90 days past admission and whose notice was not acknowledged today; there, idCompany
        /// does not filter anything.
        /// </summary>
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
        int Create(Form entity);
        void Edit(Form entity);
        void Delete(int id);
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

    public interface IProfileApplication : IServiceBase<Profile> { }
    public interface ICargoApplication : IServiceBase<Cargo> { }
    public interface ILojaApplication : IServiceBase<Loja> { }
    public interface IMapApplication { }
}
