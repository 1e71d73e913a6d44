/*
 * Sets up the MVC application once at start: authentication, global filters including
 * NomesDeclaradosAttribute, routes, AutoMapper mappings, and a custom model binder for decimal
 * values.
 */
using CORE.BackOffice.UI.AutoMapper;
using CORE.BackOffice.UI.Filters;
using System.Web.Mvc;
using System.Web.Routing;

namespace CORE.BackOffice.UI
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AuthConfig.RegisterAuth();
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            GlobalFilters.Filters.Add(new NomesDeclaradosAttribute());
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            AutoMapperConfig.RegisterMappings();
            ModelBinders.Binders.Add(typeof(decimal), new DecimalModelBinder());
        }
    }
}
