/*
 * Domain services for entities with no rules of their own: each passes its repository to
 * ServiceBase<T> and inherits the common operations. Only ConfigurationService adds a member.
 * CargoService and LojaService take the generic repository interface and implement no specific
 * service interface.
 */
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Repositories;
using CORE.Domain.Interfaces.Services;
using System.Linq;

namespace CORE.Domain.Service
{
    public class ProfileService : ServiceBase<Profile>, IProfileService
    {
        public ProfileService(IProfileRepository repository) : base(repository) { }
    }

    public class ProfileXFormService : ServiceBase<ProfileXForm>, IProfileXFormService
    {
        public ProfileXFormService(IProfileXFormRepository repository) : base(repository) { }
    }

    public class FormService : ServiceBase<Form>, IFormService
    {
        public FormService(IFormRepository repository) : base(repository) { }
    }

    public class DocumentoService : ServiceBase<Documento>, IDocumentoService
    {
        public DocumentoService(IDocumentoRepository repository) : base(repository) { }
    }

    public class ConfigurationService : ServiceBase<ConfigurationSystem>, IConfigurationService
    {
        public ConfigurationService(IConfigurationRepository repository) : base(repository) { }

        public ConfigurationSystem GetConfiguration()
        {
            // Takes the first record that Get() returns, so any further rows are ignored and an
            // empty result gives null.
            return Get().FirstOrDefault();
        }
    }

    public class CargoService : ServiceBase<Cargo>
    {
        public CargoService(IRepositoryBase<Cargo> repository) : base(repository) { }
    }

    public class LojaService : ServiceBase<Loja>
    {
        public LojaService(IRepositoryBase<Loja> repository) : base(repository) { }
    }
}
