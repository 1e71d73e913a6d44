/*
 * Returns the 404 error view; AllowAnonymous lets unauthenticated requests reach it.
 */
using System.Web.Mvc;
 
namespace CORE.BackOffice.UI.Controllers
{
    [AllowAnonymous]
    public class ErrorController : Controller
    {

        public ActionResult Error_404()
        {
            return View();
        }

    }
}
