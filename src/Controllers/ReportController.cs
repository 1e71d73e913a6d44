/*
 * Controller whose single Index action returns its default view with no model.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.Controllers
{
    public class ReportController : Controller
    {
        // GET: Report
        public ActionResult Index()
        {
            return View();
        }
    }
}
