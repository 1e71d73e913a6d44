/*
 * Registers one-way AutoMapper maps from back-office view models into domain entities, so screen
 * input can be turned into entities for the domain layer. Most entities get two maps: one from a
 * list filter view model and one from a full edit view model. Upper-case underscore source
 * properties are routed onto PascalCase entity members with MapFrom, and any member not listed is
 * left to AutoMapper's name-matching convention. Navigation members are ignored throughout, so
 * only foreign key ids are copied and linked entities must be loaded elsewhere.
 */
using System;
using AutoMapper;
using CORE.BackOffice.UI.ViewModels.Cargo;
using CORE.BackOffice.UI.ViewModels.Computer;
using CORE.BackOffice.UI.ViewModels.ComputerProduct;
using CORE.BackOffice.UI.ViewModels.Configuration;
using CORE.BackOffice.UI.ViewModels.CustomerProduct;
using CORE.BackOffice.UI.ViewModels.Form;
using CORE.BackOffice.UI.ViewModels.Funcionario;
using CORE.BackOffice.UI.ViewModels.Loja;
using CORE.BackOffice.UI.ViewModels.Product;
using CORE.BackOffice.UI.ViewModels.ProductType;
using CORE.BackOffice.UI.ViewModels.ProfileForm;
using CORE.BackOffice.UI.ViewModels.Profile;
using CORE.BackOffice.UI.ViewModels.User;
using CORE.Domain.Entities;

namespace CORE.BackOffice.UI.AutoMapper.AutoMapper
{
    /// <summary>
    /// The maps only take effect once this profile is added to a mapper configuration, after which
    /// Map calls from these view model types resolve to the rules registered in the constructor.
    /// </summary>
    public class ViewModelToDomainMappingProfile : global::AutoMapper.Profile
    {
        /// <summary>
        /// Returns a fixed name so this profile is told apart from other profiles registered in the
        /// same configuration.
        /// </summary>
        public override string ProfileName
        {
            get { return "ViewModelToDomainMappingProfile"; }
        }

        /// <summary>
        /// Every map is declared here, so constructing the profile is all that is needed before it
        /// is added to a configuration.
        /// </summary>
        public ViewModelToDomainMappingProfile()
        {
            // The filter map sets no rule for IdUser or Password, so those fall back to name
            // matching. Profile is ignored so that mapping a filter never builds a Profile object;
            // the link is carried only by IdProfile.
            CreateMap<UserFilterViewModel, Domain.Entities.User>()
                .ForMember(ent => ent.Profile,
                    ent => ent.Ignore())
                .ForMember(ent => ent.IdProfile,
                    ent => ent.MapFrom(src => src.ID_PROFILE))
                .ForMember(ent => ent.Name,
                    ent => ent.MapFrom(src => src.NAME_USER))
                .ForMember(ent => ent.Login,
                    ent => ent.MapFrom(src => src.LOGIN_USER))
                .ForMember(ent => ent.Email,
                    ent => ent.MapFrom(src => src.EMAIL))
                .ForMember(ent => ent.Document,
                    ent => ent.MapFrom(src => src.DOCUMENT))
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE));

            // Unlike the filter map, this one copies ID_USER and PASSWORD_USER, so a user saved
            // from the edit form carries its id and password. The password goes into the entity
            // exactly as the view model holds it, with no transformation in this map.
            CreateMap<UserViewModel, Domain.Entities.User>()
                .ForMember(ent => ent.Profile,
                    ent => ent.Ignore())
                .ForMember(ent => ent.IdUser,
                    ent => ent.MapFrom(src => src.ID_USER))
                .ForMember(ent => ent.IdProfile,
                    ent => ent.MapFrom(src => src.ID_PROFILE))
                .ForMember(ent => ent.Name,
                    ent => ent.MapFrom(src => src.NAME_USER))
                .ForMember(ent => ent.Login,
                    ent => ent.MapFrom(src => src.LOGIN_USER))
                .ForMember(ent => ent.Email,
                    ent => ent.MapFrom(src => src.EMAIL))
                .ForMember(ent => ent.Document,
                    ent => ent.MapFrom(src => src.DOCUMENT))
                .ForMember(ent => ent.Password,
                    ent => ent.MapFrom(src => src.PASSWORD_USER))
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE));

            // Filter and edit maps for Profile route the same three members, so both view models
            // produce equivalent entities for id, name and active flag.
            CreateMap<ProfileFilterViewModel, Domain.Entities.Profile>()
                .ForMember(ent => ent.IdProfile,
                    ent => ent.MapFrom(src => src.ID_PROFILE))
                .ForMember(ent => ent.Name,
                    ent => ent.MapFrom(src => src.NAME_PROFILE))
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE));

            CreateMap<ProfileViewModel, Domain.Entities.Profile>()
                .ForMember(ent => ent.IdProfile,
                    ent => ent.MapFrom(src => src.ID_PROFILE))
                .ForMember(ent => ent.Name,
                    ent => ent.MapFrom(src => src.NAME_PROFILE))
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE));

            // This is the only map here that calls IgnoreAllUnmapped before its member rules. The
            // explicit ForMember calls after it still set the two ids and the active flag, while
            // Profile and Form stay unset.
            CreateMap<ProfileFormFilterViewModel, Domain.Entities.ProfileXForm>().IgnoreAllUnmapped()
                .ForMember(ent => ent.Profile,
                    ent => ent.Ignore())
                .ForMember(ent => ent.Form,
                    ent => ent.Ignore())
                .ForMember(ent => ent.IdProfile,
                    ent => ent.MapFrom(src => src.ID_PROFILE))
                .ForMember(ent => ent.IdForm,
                    ent => ent.MapFrom(src => src.ID_FORM))
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE));

            // The full form map also carries the four permission flags (create, delete, search,
            // update) and CreateUser. Profile and Form are ignored, so the link row is described
            // only by IdProfile and IdForm.
            CreateMap<ProfileFormViewModel, Domain.Entities.ProfileXForm>()
                .ForMember(ent => ent.Profile,
                    ent => ent.Ignore())
                .ForMember(ent => ent.Form,
                    ent => ent.Ignore())
                .ForMember(ent => ent.IdProfileXForm,
                    ent => ent.MapFrom(src => src.ID_PROFILE_X_FORM))
                .ForMember(ent => ent.IdProfile,
                    ent => ent.MapFrom(src => src.ID_PROFILE))
                .ForMember(ent => ent.IdForm,
                    ent => ent.MapFrom(src => src.ID_FORM))
                .ForMember(ent => ent.FlCreate,
                    ent => ent.MapFrom(src => src.FL_CREATE))
                .ForMember(ent => ent.FlDelete,
                    ent => ent.MapFrom(src => src.FL_DELETE))
                .ForMember(ent => ent.FlSearch,
                    ent => ent.MapFrom(src => src.FL_SEARCH))
                .ForMember(ent => ent.FlUpdate,
                    ent => ent.MapFrom(src => src.FL_UPDATE))
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.CreateUser,
                    ent => ent.MapFrom(src => src.CREATE_USER));

            // DESC_FORM lands in Descricao; the entity member name differs from the source in both
            // language and casing, so an explicit rule is needed here.
            CreateMap<FormFilterViewModel, Domain.Entities.Form>()
                .ForMember(ent => ent.IdForm,
                    ent => ent.MapFrom(src => src.ID_FORM))
                .ForMember(ent => ent.Name,
                    ent => ent.MapFrom(src => src.NAME_FORM))
                .ForMember(ent => ent.Descricao,
                    ent => ent.MapFrom(src => src.DESC_FORM))
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE));

            // The edit map adds ICON_FORM onto Icon, which the filter map leaves to convention.
            CreateMap<FormViewModel, Domain.Entities.Form>()
                .ForMember(ent => ent.IdForm,
                    ent => ent.MapFrom(src => src.ID_FORM))
                .ForMember(ent => ent.Name,
                    ent => ent.MapFrom(src => src.NAME_FORM))
                .ForMember(ent => ent.Descricao,
                    ent => ent.MapFrom(src => src.DESC_FORM))
                .ForMember(ent => ent.Icon,
                    ent => ent.MapFrom(src => src.ICON_FORM))
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE));


            // Only the id, name and colour are routed explicitly; any other ConfigurationSystem
            // member is filled by name matching.
            CreateMap<ConfigurationViewModel, ConfigurationSystem>()
                .ForMember(ent => ent.IdConfigurationSystem,
                    ent => ent.MapFrom(src => src.ID_CONFIGURATION_SYSTEM))
                .ForMember(ent => ent.Name,
                    ent => ent.MapFrom(src => src.NAME_SYSTEM))
                .ForMember(ent => ent.ColorSystem,
                    ent => ent.MapFrom(src => src.COLOR_SYSTEM));


            // SalarioBase goes through Convert.ToDecimal. If the source is a string, it is parsed
            // with the current culture, a null gives 0, and non-numeric text throws
            // FormatException during mapping. AutoMapper matches names case-insensitively, so
            // UserCienteVencExperiencia and USERCienteVencExperiencia would both match the same
            // source member. The explicit pair of rules makes only the first one receive the
            // value. Cargo and Loja are ignored, leaving their ids to convention.
            CreateMap<FuncionarioViewModel, Funcionario>()
                .ForMember(ent => ent.SalarioBase,
                    ent => ent.MapFrom(src => Convert.ToDecimal(src.SalarioBase)))
                .ForMember(ent => ent.UserCienteVencExperiencia,
                    ent => ent.MapFrom(src => src.UserCienteVencExperiencia))
                .ForMember(ent => ent.USERCienteVencExperiencia,
                    ent => ent.Ignore())
                .ForMember(ent => ent.Cargo,
                    ent => ent.Ignore())
                .ForMember(ent => ent.Loja,
                    ent => ent.Ignore());

            // No explicit rules are set here, so every Funcionario member, including Cargo, Loja
            // and both case variants of the notice member, is filled purely by name matching.
            CreateMap<FuncionarioFilterViewModel, Funcionario>();



            // Only the three upper-case audit and status members need routing; the remaining
            // Product members match by name.
            CreateMap<ProductFilterViewModel, Domain.Entities.Product>()
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.CreateUser,
                    ent => ent.MapFrom(src => src.CREATE_USER))
                .ForMember(ent => ent.UserModified,
                    ent => ent.MapFrom(src => src.USER_MODIFIED));
            
            // The edit map additionally ignores Customer and ProductType, so saving a product sets
            // only the ids those links are keyed by, if they are matched by convention.
            CreateMap<ProductViewModel, Domain.Entities.Product>()
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.CreateUser,
                    ent => ent.MapFrom(src => src.CREATE_USER))
                .ForMember(ent => ent.UserModified,
                    ent => ent.MapFrom(src => src.USER_MODIFIED))
                .ForMember(ent => ent.Customer,
                    ent => ent.Ignore())
                .ForMember(ent => ent.ProductType,
                    ent => ent.Ignore());


            #region ProductTipo

            // The ProductType filter and edit maps are identical; both copy only the active flag
            // and the two user audit fields explicitly.
            CreateMap<ProductTypeFilterViewModel, Domain.Entities.ProductType>()
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.CreateUser,
                    ent => ent.MapFrom(src => src.CREATE_USER))
                .ForMember(ent => ent.UserModified,
                    ent => ent.MapFrom(src => src.USER_MODIFIED));
            
            CreateMap<ProductTypeViewModel, Domain.Entities.ProductType>()
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.CreateUser,
                    ent => ent.MapFrom(src => src.CREATE_USER))
                .ForMember(ent => ent.UserModified,
                    ent => ent.MapFrom(src => src.USER_MODIFIED));


            #endregion
            #region Computer

            // Ip and HostName are mapped explicitly even though the names match, which gives the
            // same result as convention. The filter map does not copy CREATE_USER or
            // USER_MODIFIED, unlike the edit map below.
            CreateMap<ComputerFilterViewModel, Computer>()
                .ForMember(ent => ent.Ip,
                    ent => ent.MapFrom(src => src.Ip))
                .ForMember(ent => ent.HostName,
                    ent => ent.MapFrom(src => src.HostName))
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE));


            // The edit map routes the audit fields but leaves Ip and HostName to name matching.
            CreateMap<ComputerViewModel, Computer>()
                .ForMember(ent => ent.FlActive,
                    ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.CreateUser,
                    ent => ent.MapFrom(src => src.CREATE_USER))
                .ForMember(ent => ent.UserModified,
                    ent => ent.MapFrom(src => src.USER_MODIFIED));
            #endregion
            #region COMPUTERPRODUCT 
            // Product and Computer are ignored in both ComputerXProduct maps, so a link row is
            // built only from its ids and flags.
            CreateMap<ComputerProductFilterViewModel, ComputerXProduct>()
                .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.Product, ent => ent.Ignore())
                .ForMember(ent => ent.Computer, ent => ent.Ignore());


            // Same as the filter map plus the two audit fields that are set on save.
            CreateMap<ComputerProductViewModel, Domain.Entities.ComputerXProduct>()
                .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.CreateUser, ent => ent.MapFrom(src => src.CREATE_USER))
                .ForMember(ent => ent.UserModified, ent => ent.MapFrom(src => src.USER_MODIFIED))
                .ForMember(ent => ent.Product, ent => ent.Ignore())
                .ForMember(ent => ent.Computer, ent => ent.Ignore());

            #endregion


            #region CustomerProduct

            // Product and Customer are ignored, so only key and flag values reach the link entity.
            CreateMap<CustomerProductViewModel, CustomerXProduct>()
                .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.CreateUser, ent => ent.MapFrom(src => src.CREATE_USER))
                .ForMember(ent => ent.UserModified, ent => ent.MapFrom(src => src.USER_MODIFIED))
                .ForMember(ent => ent.Product, ent => ent.Ignore())
                .ForMember(ent => ent.Customer, ent => ent.Ignore());

            // The filter variant copies just the active flag explicitly and no audit fields.
            CreateMap<CustomerProductFilterViewModel, CustomerXProduct>()
                .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE))
                .ForMember(ent => ent.Product, ent => ent.Ignore())
                .ForMember(ent => ent.Customer, ent => ent.Ignore());

            #endregion


            #region Lojas

            // The Loja filter view model exposes FL_ACTIVE while the edit view model exposes
            // FlActive, which is why the two maps read different source members for the same
            // entity field.
            CreateMap<LojaFilterViewModel, Loja>()
                .ForMember(ent => ent.IdLoja, ent => ent.MapFrom(src => src.IdLoja))
                .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome))
                .ForMember(ent => ent.CNPJ, ent => ent.MapFrom(src => src.CNPJ))
                .ForMember(ent => ent.Descricao, ent => ent.MapFrom(src => src.Descricao))
                .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));



            // All Loja members are routed explicitly, although every name except the active flag
            // would also match by convention.
            CreateMap<LojaViewModel, Loja>()
                .ForMember(ent => ent.IdLoja, ent => ent.MapFrom(src => src.IdLoja))
                .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome))
                .ForMember(ent => ent.CNPJ, ent => ent.MapFrom(src => src.CNPJ))
                .ForMember(ent => ent.Descricao, ent => ent.MapFrom(src => src.Descricao))
                .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FlActive));

            #endregion

            #region Cargos

            // The Cargo maps follow the Loja pattern: the filter reads FL_ACTIVE and the edit
            // model reads FlActive.
            CreateMap<CargoFilterViewModel, Cargo>()
                .ForMember(ent => ent.IdCargo, ent => ent.MapFrom(src => src.IdCargo))
                .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome))
                .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));



            // Id, name and active flag are the only members routed; anything else on Cargo is left
            // to name matching.
            CreateMap<CargoViewModel, Cargo>()
                .ForMember(ent => ent.IdCargo, ent => ent.MapFrom(src => src.IdCargo))
                .ForMember(ent => ent.Nome, ent => ent.MapFrom(src => src.Nome))
                .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FlActive));

            #endregion

            // Only Password is routed explicitly, and it is copied as given; any other User member
            // whose name matches a ChangePasswordViewModel property is also filled by convention.
            CreateMap<ChangePasswordViewModel, Domain.Entities.User>()
                .ForMember(ent => ent.Password,
                    ent => ent.MapFrom(src => src.Password));
        }
    }
}
