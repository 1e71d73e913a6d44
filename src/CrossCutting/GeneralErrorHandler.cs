/*
 * Global MVC exception filter: when custom errors are on and nothing has handled the exception,
 * AJAX requests get the Error_ajax view and other requests get the standard HandleErrorAttribute
 * handling.
 */
using System.Web.Mvc;

namespace CORE.CrossCutting
{
    public class GeneralErrorHandler : HandleErrorAttribute
    {
        private bool IsAjax(ExceptionContext filterContext)
        {
            return filterContext.HttpContext.Request.Headers["X-Requested-With"] == "XMLHttpRequest";
        }

        public override void OnException(ExceptionContext filterContext)
        {
            if (filterContext.ExceptionHandled || !filterContext.HttpContext.IsCustomErrorEnabled)
            {
                return;
            }

            // AJAX is detected only by the X-Requested-With header, so an AJAX request sent
            // without that header gets the normal error page.
            if (IsAjax(filterContext))
            {
                filterContext.Result = new ViewResult { ViewName = "~/Views/Shared/Error_ajax.cshtml" };
                filterContext.ExceptionHandled = true;
                filterContext.HttpContext.Response.Clear();
            }
            else
            {
                base.OnException(filterContext);
            }
        }
    }
}
