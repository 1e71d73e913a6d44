/*
 * Serves the landing page and the access-denied page, with both actions restricted by the
 * class-level Authorize attribute to authenticated users.
 */
using CORE.Application.Interfaces;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.Controllers
{
    [Authorize]
    public class HomeController : BaseController
    {
        public HomeController(IUserApplication userApplication, IProfileApplication ProfileApplication, IProfileXFormApplication ProfileXFormApplication, IFuncionarioApplication funcionarioApplication, IFormApplication FormApplication, IConfigurationApplication configurationApplication) : base(userApplication, ProfileApplication, ProfileXFormApplication, funcionarioApplication, FormApplication, configurationApplication)
        {
        }

        public ActionResult Index()
        {
            return View();
        }
        /// <summary>
        /// This renders a plain view with no model; it takes no input and performs no checks of its
        /// own.
        /// </summary>
        public ActionResult AccessDenied()
        {
            return View();
        }
    }
}
