/*
 * Application classes built on AppServiceBase, so their common operations go to the domain service
 * passed to the constructor. The user, employee and configuration classes also keep that service
 * under its specific interface, which lets them forward their extra operations.
 * ComputerProductApplication works on ProfileXForm records and answers its two lookups through the
 * inherited Get and GetById. The Cargo and Loja classes take the generic service interface, and
 * MapApplication declares no members of its own.
 */
using CORE.Application.Interfaces;
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace CORE.Application.Services
{
    public class UserApplication : AppServiceBase<User>, IUserApplication
    {
        /// <summary>
        /// Same object as the base _service, typed as IUserService so that SignIn and the password
        /// operations can be reached.
        /// </summary>
        private readonly IUserService _userService;

        public UserApplication(IUserService userService) : base(userService)
        {
            _userService = userService;
        }

        public User SignIn(User user)
        {
            return _userService.SignIn(user);
        }

        public void ChangePassword(User user, string newPassword)
        {
            _userService.ChangePassword(user, newPassword);
        }

        public void ResetPassword(string email)
        {
            _userService.ResetPassword(email);
        }
    }

    public class FuncionarioApplication : AppServiceBase<Funcionario>, IFuncionarioApplication
    {
        private readonly IFuncionarioService _funcionarioService;

        public FuncionarioApplication(IFuncionarioService funcionarioService) : base(funcionarioService)
        {
            _funcionarioService = funcionarioService;
        }

        /// <summary>
        /// idCompany is passed on unchanged; the domain service decides which employees are
        /// returned.
        /// </summary>
        public List<Funcionario> PrazoDeExperienciaProximoDoVencimento(int idCompany)
        {
            return _funcionarioService.PrazoDeExperienciaProximoDoVencimento(idCompany);
        }
    }

    public class ConfigurationApplication : AppServiceBase<ConfigurationSystem>, IConfigurationApplication
    {
        private readonly IConfigurationService _configurationService;

        public ConfigurationApplication(IConfigurationService configurationService) : base(configurationService)
        {
            _configurationService = configurationService;
        }

        /// <summary>
        /// In ConfigurationService this is the first record that Get() returns, or null when there
        /// is none.
        /// </summary>
        public ConfigurationSystem GetConfiguration()
        {
            return _configurationService.GetConfiguration();
        }
    }

    /// <summary>
    /// Acessos dos perfis às telas (ProfileXForm)
    /// </summary>
    public class ComputerProductApplication : AppServiceBase<ProfileXForm>, IProfileXFormApplication
    {
        public ComputerProductApplication(IProfileXFormService profileXFormService) : base(profileXFormService) { }

        public List<ProfileXForm> GetProfileForm(ProfileXForm filter)
        {
            return Get(filter);
        }

        public ProfileXForm GetProfileFormById(int id)
        {
            return GetById(id);
        }
    }

    public class ProfileApplication : AppServiceBase<Profile>, IProfileApplication
    {
        public ProfileApplication(IProfileService profileService) : base(profileService) { }
    }

    public class FormApplication : AppServiceBase<Form>, IFormApplication
    {
        public FormApplication(IFormService formService) : base(formService) { }
    }

    public class DocumentoApplication : AppServiceBase<Documento>, IDocumentoApplication
    {
        public DocumentoApplication(IDocumentoService documentoService) : base(documentoService) { }
    }

    public class CargoApplication : AppServiceBase<Cargo>, ICargoApplication
    {
        /// <summary>
        /// Takes IServiceBase&lt;Cargo&gt;, since CargoService in the domain layer implements no
        /// Cargo-specific service interface.
        /// </summary>
        public CargoApplication(IServiceBase<Cargo> cargoService) : base(cargoService) { }
    }

    public class LojaApplication : AppServiceBase<Loja>, ILojaApplication
    {
        public LojaApplication(IServiceBase<Loja> lojaService) : base(lojaService) { }
    }

    public class MapApplication : IMapApplication
    {
    }
}
