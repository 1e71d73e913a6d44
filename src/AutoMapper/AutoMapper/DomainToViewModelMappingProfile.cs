/*
 * Registers one-way AutoMapper maps from domain entities to the back-office view models used by
 * listing filters and by detail or edit screens. The constructor runs when the profile is added to
 * a mapper configuration. Each CreateMap call stands alone and pairs one entity type with one view
 * model. The ForMember calls mostly rename the entities' PascalCase properties to the view models'
 * upper-case fields, or flatten the names of related entities into plain strings. Destination
 * members that no call configures are left to AutoMapper's same-name convention, and members
 * marked Ignore keep their default value.
 */
using AutoMapper;
using CORE.BackOffice.UI.ViewModels.Cargo;
using CORE.BackOffice.UI.ViewModels.Computer;
using CORE.BackOffice.UI.ViewModels.ComputerProduct;
using CORE.BackOffice.UI.ViewModels.Configuration;
using CORE.BackOffice.UI.ViewModels.CustomerProduct;
using CORE.BackOffice.UI.ViewModels.Form;
using CORE.BackOffice.UI.ViewModels.Funcionario;
using CORE.BackOffice.UI.ViewModels.Loja;
using CORE.BackOffice.UI.ViewModels.Page;
using CORE.BackOffice.UI.ViewModels.Product;
using CORE.BackOffice.UI.ViewModels.ProductType;
using CORE.BackOffice.UI.ViewModels.Profile;
using CORE.BackOffice.UI.ViewModels.ProfileForm;
using CORE.BackOffice.UI.ViewModels.User;
using CORE.Domain.Entities;

namespace CORE.BackOffice.UI.AutoMapper.AutoMapper
{
    /// <summary>
    /// The base type is written with global:: because, inside the
    /// CORE.BackOffice.UI.AutoMapper.AutoMapper namespace, a bare AutoMapper resolves to that
    /// enclosing namespace. A bare Profile would also be ambiguous between the library type and
    /// CORE.Domain.Entities.Profile, since both namespaces are imported.
    /// </summary>
    public class DomainToViewModelMappingProfile : global::AutoMapper.Profile
    {
        /// <summary>
        /// Returns a constant equal to the class name, so the profile is identified by that fixed
        /// string rather than by the base class default.
        /// </summary>
        public override string ProfileName
        {
            get { return "DomainToViewModelMappingProfile"; }
        }   
        /// <summary>
        /// Every map is registered here, so the order of the CreateMap calls has no effect.
        /// Renaming a view model property means updating its ForMember line, or the new member
        /// falls back to name matching and may stay empty.
        /// </summary>
        public DomainToViewModelMappingProfile()
        {
            //Mappinng usado para filtro de tela de listagem geral
            CreateMap<User, UserFilterViewModel>()
                .ForMember(ent => ent.ID_PROFILE, opt => opt.MapFrom(src => src.IdProfile))
                .ForMember(ent => ent.NAME_USER, opt => opt.MapFrom(src => src.Name))
                .ForMember(ent => ent.LOGIN_USER, opt => opt.MapFrom(src => src.Login))
                .ForMember(ent => ent.EMAIL, opt => opt.MapFrom(src => src.Email))
                .ForMember(ent => ent.DOCUMENT, opt => opt.MapFrom(src => src.Document))
                .ForMember(ent => ent.BIRTHDAY, opt => opt.MapFrom(src => src.Birthday))
                .ForMember(ent => ent.PHONE, opt => opt.MapFrom(src => src.Phone))
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // NAME_PROFILE is read through the Profile navigation, so the user has to be loaded
            // with its profile for that field to get a value. PASSWORD_USER is copied straight
            // from Password, with no other treatment here.
            CreateMap<User, UserViewModel>().IgnoreAllUnmapped()
                .ForMember(ent => ent.ID_USER, opt => opt.MapFrom(src => src.IdUser))
                .ForMember(ent => ent.ID_PROFILE, opt => opt.MapFrom(src => src.IdProfile))
                .ForMember(ent => ent.NAME_USER, opt => opt.MapFrom(src => src.Name))
                .ForMember(ent => ent.LOGIN_USER, opt => opt.MapFrom(src => src.Login))
                .ForMember(ent => ent.EMAIL, opt => opt.MapFrom(src => src.Email))
                .ForMember(ent => ent.DOCUMENT, opt => opt.MapFrom(src => src.Document))
                .ForMember(ent => ent.BIRTHDAY, opt => opt.MapFrom(src => src.Birthday))
                .ForMember(ent => ent.PHONE, opt => opt.MapFrom(src => src.Phone))
                .ForMember(ent => ent.PASSWORD_USER, opt => opt.MapFrom(src => src.Password))
                .ForMember(ent => ent.NAME_PROFILE, opt => opt.MapFrom(src => src.Profile.Name))
           .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));
            //Mappinng usado para filtro de tela de listagem geral

            CreateMap<CORE.Domain.Entities.Profile, ProfileFilterViewModel>()
                .ForMember(ent => ent.ID_PROFILE, opt => opt.MapFrom(src => src.IdProfile))
                .ForMember(ent => ent.NAME_PROFILE, opt => opt.MapFrom(src => src.Name))
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // The entity type is fully qualified for the same reason as the base class: a bare
            // Profile would clash with the AutoMapper type.
            CreateMap<CORE.Domain.Entities.Profile, ProfileViewModel>().IgnoreAllUnmapped()
                .ForMember(ent => ent.ID_PROFILE, opt => opt.MapFrom(src => src.IdProfile))
                .ForMember(ent => ent.NAME_PROFILE, opt => opt.MapFrom(src => src.Name))
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // The filter model gets only the two foreign keys and the active flag. It carries no
            // names of the linked profile or form.
            CreateMap<ProfileXForm, ProfileFormFilterViewModel>()
                .ForMember(ent => ent.ID_PROFILE, opt => opt.MapFrom(src => src.IdProfile))
                .ForMember(ent => ent.ID_FORM, opt => opt.MapFrom(src => src.IdForm))
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // The four permission flags come from the link row itself. NAME_PROFILE and NAME_FORM
            // are flattened from the Profile and Form navigations, and CREATE_USER is taken from
            // Profile.CreateUser rather than from the link row, so all three need those related
            // entities loaded.
            CreateMap<ProfileXForm, ProfileFormViewModel>().IgnoreAllUnmapped()
                .ForMember(ent => ent.ID_PROFILE_X_FORM, opt => opt.MapFrom(src => src.IdProfileXForm))
                .ForMember(ent => ent.ID_PROFILE, opt => opt.MapFrom(src => src.IdProfile))
                .ForMember(ent => ent.ID_FORM, opt => opt.MapFrom(src => src.IdForm))
                .ForMember(ent => ent.FL_CREATE, opt => opt.MapFrom(src => src.FlCreate))
                .ForMember(ent => ent.FL_DELETE, opt => opt.MapFrom(src => src.FlDelete))
                .ForMember(ent => ent.FL_SEARCH, opt => opt.MapFrom(src => src.FlSearch))
                .ForMember(ent => ent.FL_UPDATE, opt => opt.MapFrom(src => src.FlUpdate))
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive))
                .ForMember(ent => ent.NAME_PROFILE, opt => opt.MapFrom(src => src.Profile.Name))
                .ForMember(ent => ent.NAME_FORM, opt => opt.MapFrom(src => src.Form.Name))
                .ForMember(ent => ent.CREATE_USER, opt => opt.MapFrom(src => src.Profile.CreateUser));

            // DESC_FORM is fed from the entity's Descricao property, so the description lives
            // under a different name on each side.
            CreateMap<Form, FormViewModel>()
                    .ForMember(ent => ent.ID_FORM, opt => opt.MapFrom(src => src.IdForm))
                    .ForMember(ent => ent.NAME_FORM, opt => opt.MapFrom(src => src.Name))
                    .ForMember(ent => ent.DESC_FORM, opt => opt.MapFrom(src => src.Descricao))
                    .ForMember(ent => ent.ICON_FORM, opt => opt.MapFrom(src => src.Icon))
                    .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // Only the id, name and color are listed. Any other ConfigurationViewModel member
            // relies on matching a property of the same name on ConfigurationSystem.
            CreateMap<ConfigurationSystem, ConfigurationViewModel>()
                .ForMember(ent => ent.ID_CONFIGURATION_SYSTEM, opt => opt.MapFrom(src => src.IdConfigurationSystem))
                .ForMember(ent => ent.NAME_SYSTEM, opt => opt.MapFrom(src => src.Name))
                .ForMember(ent => ent.COLOR_SYSTEM, opt => opt.MapFrom(src => src.ColorSystem));

            // The PAGE entity already uses the same upper-case names as the view model, so these
            // explicit mappings copy what the name convention would match anyway.
            CreateMap<PAGE, PageViewModel>()
                .ForMember(ent => ent.ID_PAGE, opt => opt.MapFrom(src => src.ID_PAGE))
                .ForMember(ent => ent.NAME_MENU, opt => opt.MapFrom(src => src.NAME_MENU))
                .ForMember(ent => ent.URL, opt => opt.MapFrom(src => src.URL))
                .ForMember(ent => ent.ICON_PAGE, opt => opt.MapFrom(src => src.ICON_PAGE))
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FL_ACTIVE));

            // Only the menu name and URL are set explicitly; the filter screen's other members
            // depend on name matching.
            CreateMap<PAGE, PageFilterViewModel>()
               .ForMember(ent => ent.NAME_MENU, opt => opt.MapFrom(src => src.NAME_MENU))
               .ForMember(ent => ent.URL, opt => opt.MapFrom(src => src.URL));


            //mapeamento para incremento na tela de funcionarios
            CreateMap<Funcionario, FuncionarioViewModel>()
                //começo do salario formatado
                .ForMember(ent => ent.SalarioBase, opt => opt.MapFrom(src => src.SalarioBase.ToString()))
                //novo nivel de alerta
                .ForMember(ent => ent.UserCienteVencExperiencia, opt => opt.MapFrom(src => src.UserCienteVencExperiencia))
                //Listar novas colunas na pagina de FUNCIONARIO
                .ForMember(ent => ent.Cargo, opt => opt.Ignore())
                .ForMember(ent => ent.Loja, opt => opt.Ignore())
                .ForMember(ent => ent.EstadoCivil, opt => opt.Ignore())
                .ForMember(ent => ent.TipoConta, opt => opt.Ignore())
                .ForMember(ent => ent.Estado, opt => opt.Ignore())
                .ForMember(ent => ent.ExperienviaVencer, opt => opt.Ignore())
                .ForMember(ent => ent.Sexo, opt => opt.Ignore());

            // Every field is read through the Product navigation of the customer-product link, so
            // that product and its ProductType must be loaded. Cpu receives
            // Product.ComputerXProduct. When its type differs from Cpu's, AutoMapper converts it
            // through another registered map, so the ComputerXProduct maps below can change this
            // field.
            CreateMap<CustomerXProduct, ProductViewModel>()
                .ForMember(ent => ent.IdProduct, opt => opt.MapFrom(src => src.Product.IdProduct))  
                .ForMember(ent => ent.NameProductType, opt => opt.MapFrom(src => src.Product.ProductType.Name))
                .ForMember(ent => ent.Name, opt => opt.MapFrom(src => src.Product.Name))
                .ForMember(ent => ent.Descricao, opt => opt.MapFrom(src => src.Product.Descricao))
                .ForMember(ent => ent.Cpu, opt => opt.MapFrom(src => src.Product.ComputerXProduct));

            // Customer and ProductType are ignored so the related entities are not mapped as
            // nested objects. Only their names reach the screen, through NameCustomer (from
            // Customer.Nome) and NameProductType.
            CreateMap<Product, ProductViewModel>()
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive))
                .ForMember(ent => ent.NameProductType, opt => opt.MapFrom(src => src.ProductType.Name))
                .ForMember(ent => ent.NameCustomer, opt => opt.MapFrom(src => src.Customer.Nome))
                .ForMember(ent => ent.Cpu, opt => opt.MapFrom(src => src.ComputerXProduct))
                .ForMember(ent => ent.Customer, opt => opt.Ignore())
                .ForMember(ent => ent.ProductType, opt => opt.Ignore());


            // Only the active flag differs in name. All other filter members come from same-named
            // Computer properties.
            CreateMap<Computer, ComputerFilterViewModel>()
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // As with the computer maps, only FL_ACTIVE is renamed and everything else matches by
            // name.
            CreateMap<ProductType, ProductTypeViewModel>()
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // Here FL_ACTIVE reflects the computer's own flag, unlike the ComputerXProduct to
            // ComputerViewModel map further down.
            CreateMap<Computer, ComputerViewModel>()
                   .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            CreateMap<ComputerXProduct, ComputerProductViewModel>()
                .ForMember(ent => ent.NAME_Computer, opt => opt.MapFrom(src => src.Computer.Ip + " - " + src.Computer.HostName))
                .ForMember(ent => ent.NAME_Product, opt => opt.MapFrom(src => src.Product.Name))
                .ForMember(ent => ent.Product, opt => opt.Ignore())
                .ForMember(ent => ent.Computer, opt => opt.Ignore())
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // Builds a computer row from a computer-product link. Ip, HostName and IdComputer come
            // from the linked Computer, but FL_ACTIVE comes from the link row, so a computer can
            // appear inactive for one product while active in general.
            CreateMap<ComputerXProduct, ComputerViewModel>()
                .ForMember(ent => ent.Ip, opt => opt.MapFrom(src => src.Computer.Ip))
                .ForMember(ent => ent.HostName, opt => opt.MapFrom(src => src.Computer.HostName))
                .ForMember(ent => ent.IdComputer, opt => opt.MapFrom(src => src.Computer.IdComputer))
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // Flattens the customer and product names from the link and ignores the navigation
            // members, mirroring the ComputerXProduct map above.
            CreateMap<CustomerXProduct, CustomerProductViewModel>()
                .ForMember(ent => ent.NameCustomer, opt => opt.MapFrom(src => src.Customer.Nome))
                .ForMember(ent => ent.NameProduct, opt => opt.MapFrom(src => src.Product.Name))
                .ForMember(ent => ent.Product, opt => opt.Ignore())
                .ForMember(ent => ent.Customer, opt => opt.Ignore())
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            //Mapeamento incremento na tela de Lojas
            CreateMap<Loja, LojaFilterViewModel>()
                .ForMember(ent => ent.IdLoja, opt => opt.MapFrom(src => src.IdLoja))
                .ForMember(ent => ent.Nome, opt => opt.MapFrom(src => src.Nome))
                .ForMember(ent => ent.CNPJ, opt => opt.MapFrom(src => src.CNPJ))
                .ForMember(ent => ent.Descricao, opt => opt.MapFrom(src => src.Descricao))
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // This view model names its flag FlActive while the Loja filter model uses FL_ACTIVE.
            // Each map targets its own member, so renaming either member needs its own line
            // changed.
            CreateMap<Loja, LojaViewModel>()
                .ForMember(ent => ent.IdLoja, opt => opt.MapFrom(src => src.IdLoja))
                .ForMember(ent => ent.Nome, opt => opt.MapFrom(src => src.Nome))
                .ForMember(ent => ent.CNPJ, opt => opt.MapFrom(src => src.CNPJ))
                .ForMember(ent => ent.Descricao, opt => opt.MapFrom(src => src.Descricao))
                .ForMember(ent => ent.FlActive, opt => opt.MapFrom(src => src.FlActive));


            //Mapeamento incremento na tela de cargo
            CreateMap<Cargo, CargoFilterViewModel>()
                .ForMember(ent => ent.IdCargo, opt => opt.MapFrom(src => src.IdCargo))
                .ForMember(ent => ent.Nome, opt => opt.MapFrom(src => src.Nome))
                .ForMember(ent => ent.FL_ACTIVE, opt => opt.MapFrom(src => src.FlActive));

            // As with Loja, the detail model uses FlActive and the filter model FL_ACTIVE, so the
            // two maps must be kept in step separately.
            CreateMap<Cargo, CargoViewModel>()
                .ForMember(ent => ent.IdCargo, opt => opt.MapFrom(src => src.IdCargo))
                .ForMember(ent => ent.Nome, opt => opt.MapFrom(src => src.Nome))
                .ForMember(ent => ent.FlActive, opt => opt.MapFrom(src => src.FlActive));

            //Mapeamento incremento na tela de funcionario e FUNCIONARIO_DOCUMENTO

            CreateMap<Documento, DocumentoViewModel>()
                .ForMember(ent => ent.IdDocumento, opt => opt.MapFrom(src => src.IdDocumento))
                .ForMember(ent => ent.Nome, opt => opt.MapFrom(src => src.Nome));
        }
    }
}
