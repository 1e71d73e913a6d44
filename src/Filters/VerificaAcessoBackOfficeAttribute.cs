/*
 * Action filter that checks back-office access before a controller action runs. It reads the
 * logged-in User from the session key "Usuario" and the controller name. With no session user it
 * redirects to Login/Index. If the user's profile has no form matching the controller name with
 * search permission, it redirects to Home/AccessDenied. When neither case applies, Result is left
 * unset and the action runs.
 */
using CORE.BackOffice.UI.DI;
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Services;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace CORE.BackOffice.UI.Filters {
    public class VerificaAcessoBackOfficeAttribute : ActionFilterAttribute {
        public override void OnActionExecuting(ActionExecutingContext filterContext) {
            User usuario = (User)(filterContext.HttpContext.Session["Usuario"]);
            ControllerBase controlador = filterContext.Controller;
            string tela = filterContext.ActionDescriptor.ControllerDescriptor.ControllerName;
            // A non-null Result set here cancels the action, so the redirect replaces whatever the
            // action would have returned.
            if (usuario == null)
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "controller", "Login" }, { "action", "Index" } });
            else if (!usuario.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(tela) && x.FlSearch == true))
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "controller", "Home" }, { "action", "AccessDenied" } });
        }
    }
}
