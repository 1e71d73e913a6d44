/*
 * Application-layer base that offers the same six operations as the domain service and forwards
 * each call unchanged to the IServiceBase<T> given to the constructor, returning its result as is.
 * Subclasses reach that same service through the protected field.
 */
using CORE.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace CORE.Application.Services
{
    /// <summary>
    /// Operações de aplicação comuns aos cadastros (as mesmas do serviço de domínio), repassadas a ele
    /// </summary>
    public class AppServiceBase<T> : IServiceBase<T> where T : class
    {
        protected readonly IServiceBase<T> _service;

        public AppServiceBase(IServiceBase<T> service)
        {
            _service = service;
        }

        public List<T> Get()
        {
            return _service.Get();
        }

        public List<T> Get(T filter)
        {
            return _service.Get(filter);
        }

        public T GetById(int id)
        {
            return _service.GetById(id);
        }

        public int Create(T entity)
        {
            return _service.Create(entity);
        }

        public void Edit(T entity)
        {
            _service.Edit(entity);
        }

        public void Delete(int id)
        {
            _service.Delete(id);
        }
    }
}
