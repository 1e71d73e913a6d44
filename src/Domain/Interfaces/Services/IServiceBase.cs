/*
 * Domain-service contracts that mirror the repository set and add a Get without a filter. The user
 * service adds sign-in and password operations, the employee service adds a per-company list of
 * employees whose probation ends soon, and the configuration service adds a single configuration
 * read. The other entities get empty sub-interfaces.
 */
using CORE.Domain.Entities;
using System.Collections.Generic;

namespace CORE.Domain.Interfaces.Services
{
    /// <summary>
    /// Regras comuns a todos os cadastros
    /// </summary>
    public interface IServiceBase<T> where T : class
    {
        List<T> Get();
        List<T> Get(T filter);
        T GetById(int id);
        int Create(T entity);
        void Edit(T entity);
        void Delete(int id);
    }

    public interface IUserService : IServiceBase<User>
    {
        User SignIn(User user);
        void ChangePassword(User user, string newPassword);
        void ResetPassword(string email);
    }

    public interface IFuncionarioService : IServiceBase<Funcionario>
    {
        List<Funcionario> PrazoDeExperienciaProximoDoVencimento(int idCompany);
    }

    public interface IConfigurationService : IServiceBase<ConfigurationSystem>
    {
        /// <summary>
        /// ConfigurationService returns the first record, or null when there is none.
        /// </summary>
        ConfigurationSystem GetConfiguration();
    }

    public interface IProfileService : IServiceBase<Profile> { }
    public interface IProfileXFormService : IServiceBase<ProfileXForm> { }
    public interface IFormService : IServiceBase<Form> { }
    public interface IDocumentoService : IServiceBase<Documento> { }
}
