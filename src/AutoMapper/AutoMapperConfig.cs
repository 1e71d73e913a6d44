/*
 * Configures AutoMapper for the back office. UserMapperExtention.Create spells out how a user
 * filter view model maps onto the User entity. RegisterMappings loads the two mapping profiles
 * into the static Mapper that the controllers call.
 */
using AutoMapper;
using CORE.BackOffice.UI.AutoMapper;
using CORE.Domain.Entities;
using System.Linq.Expressions;
using System.Security;

namespace CORE.BackOffice.UI.AutoMapper
{
    public static class UserMapperExtention
    {
        public static void Create(IMappingExpression<ViewModels.User.UserFilterViewModel, User> expression)
        {
            // Profile is ignored, so the navigation object stays unset. Each other listed member
            // copies the upper-case filter field named beside it.
            expression
                .ForMember(ent => ent.Profile, ent => ent.Ignore())
                .ForMember(ent => ent.IdProfile, ent => ent.MapFrom(src => src.ID_PROFILE))
                .ForMember(ent => ent.Name, ent => ent.MapFrom(src => src.NAME_USER))
                .ForMember(ent => ent.Login, ent => ent.MapFrom(src => src.LOGIN_USER))
                .ForMember(ent => ent.Email, ent => ent.MapFrom(src => src.EMAIL))
                .ForMember(ent => ent.Document, ent => ent.MapFrom(src => src.DOCUMENT))
                .ForMember(ent => ent.FlActive, ent => ent.MapFrom(src => src.FL_ACTIVE));
        }
    }

    /// <summary>
    /// Classe para configuracoes de Mapper
    /// </summary>
    public class AutoMapperConfig
    {
        /// <summary>
        /// Metodo para inicializar todas as configuracoes de AutoMappers
        /// </summary>
        public static void RegisterMappings()
        {
            // Mapper.Initialize replaces the whole static configuration, so this must run once at
            // startup before any Mapper.Map call.
            Mapper.Initialize(x =>
            {
                x.AddProfile<AutoMapper.DomainToViewModelMappingProfile>();
                x.AddProfile<AutoMapper.ViewModelToDomainMappingProfile>();
            });
        }
    }
}
