/*
 * Ignores .axd requests, lowercases generated URLs and sends any path that CmsUrlConstraint
 * accepts to PageCustom/Index.
 */
using CORE.BackOffice.UI.App_Start;
using System.Web.Mvc;
using System.Web.Routing;

namespace CORE.BackOffice.UI
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.LowercaseUrls = true;

            // This catch-all route is registered before Default, so a path the constraint accepts
            // never reaches the controller/action/id route.
            routes.MapRoute(
                "CmsRoute",
                "{*page}",
                new { controller = "PageCustom", action = "Index" },
                new { page = new CmsUrlConstraint() }
                );

            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Login", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
