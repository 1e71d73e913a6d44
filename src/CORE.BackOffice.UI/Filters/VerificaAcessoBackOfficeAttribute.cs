using CORE.BackOffice.UI.DI;
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Services;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace CORE.BackOffice.UI.Filters {
    public class VerificaAcessoBackOfficeAttribute : ActionFilterAttribute {
        public override void OnActionExecuting(ActionExecutingContext filterContext) {
            User usuario = (User)(filterContext.HttpContext.Session["Usuario"]);
            ControllerBase controlador = filterContext.Controller;
        }
    }
}
