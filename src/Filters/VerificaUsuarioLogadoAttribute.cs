/*
 * Result filter that runs just before each result executes. It sets ViewBag.Autenticado to "N" for
 * the view. It then reads the session "Usuario" only when the request identity is also
 * authenticated.
 */
using CORE.Domain.Entities;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace CORE.BackOffice.UI.Filters
{
    public class VerificaUsuarioLogadoAttribute : FilterAttribute, IResultFilter
    {
        /// <summary>
        /// Left empty; nothing runs after the result.
        /// </summary>
        public void OnResultExecuted(ResultExecutedContext filterContext)
        {
        }

        public void OnResultExecuting(ResultExecutingContext filterContext)
        {
            // Set before the session checks, so views receive "N" whether or not a user is found.
            filterContext.Controller.ViewBag.Autenticado = "N";

            if (filterContext.HttpContext.Session["Usuario"] != null)
            {
                if (filterContext.HttpContext.User.Identity.IsAuthenticated)
                {
                    var usuario = (User)filterContext.HttpContext.Session["Usuario"];
                }
            }
        }
    }
}
