/*
 * Match returns false for every request and direction, so any route carrying this constraint never
 * matches or generates URLs.
 */
using System.Web;
using System.Web.Routing;
using CORE.BackOffice.UI;

namespace CORE.BackOffice.UI.App_Start
{
    public class CmsUrlConstraint : IRouteConstraint
    {
        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            return false;
        }
    }
}
