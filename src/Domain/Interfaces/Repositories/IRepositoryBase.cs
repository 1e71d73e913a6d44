/*
 * Data-access contracts: a generic create, read, update and delete set keyed by an int id, with a
 * filtered Get but no unfiltered one. Each entity gets its own empty sub-interface, and only the
 * user repository adds members.
 */
using CORE.Domain.Entities;
using System.Collections.Generic;

namespace CORE.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Acesso a dados comum a todos os cadastros
    /// </summary>
    public interface IRepositoryBase<T> where T : class
    {
        List<T> Get(T filter);
        T GetById(int id);
        int Create(T entity);
        void Edit(T entity);
        void Delete(int id);
    }

    public interface IUserRepository : IRepositoryBase<User>
    {
        /// <summary>
        /// UserRepository joins column into the SQL text, so it must be a real column name; value
        /// is sent as a parameter.
        /// </summary>
        User GetBy(string column, string value);
        void UpdatePassword(int idUser, string password);
    }

    public interface IProfileRepository : IRepositoryBase<Profile> { }
    public interface IProfileXFormRepository : IRepositoryBase<ProfileXForm> { }
    public interface IFormRepository : IRepositoryBase<Form> { }
    public interface IFuncionarioRepository : IRepositoryBase<Funcionario> { }
    public interface IConfigurationRepository : IRepositoryBase<ConfigurationSystem> { }
    public interface IDocumentoRepository : IRepositoryBase<Documento> { }
}
