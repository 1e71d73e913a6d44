using CORE.Domain.Interfaces.Repositories;
using CORE.Domain.Interfaces.Services;
using System.Collections.Generic;
using System.ServiceModel;

namespace CORE.Domain.Service
{
    /// <summary>
    /// Regras comuns aos cadastros: repassa ao repositório; Get() sem filtro traz todos os registros, GetById de um id que não existe falha
    /// </summary>
    public class ServiceBase<T> : IServiceBase<T> where T : class, new()
    {
        protected readonly IRepositoryBase<T> _repository;

        public ServiceBase(IRepositoryBase<T> repository)
        {
            _repository = repository;
        }

        public List<T> Get()
        {
            // A fresh T acts as an empty filter. This relies on the repository treating unset
            // fields as no condition.
            return _repository.Get(new T());
        }

        public List<T> Get(T filter)
        {
            return _repository.Get(filter);
        }

        public T GetById(int id)
        {
            // A missing id becomes a FaultException carrying a user-facing message instead of
            // null. Callers that need null must use the repository directly.
            return _repository.GetById(id) ?? throw new FaultException("Registro não encontrado!");
        }

        /// <summary>
        /// Create and Edit are virtual so subclasses can stamp or hash before persisting. Get and
        /// Delete cannot be overridden.
        /// </summary>
        public virtual int Create(T entity)
        {
            return _repository.Create(entity);
        }

        public virtual void Edit(T entity)
        {
            _repository.Edit(entity);
        }

        public void Delete(int id)
        {
            _repository.Delete(id);
        }
    }
}
