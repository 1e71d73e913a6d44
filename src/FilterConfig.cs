/*
 * Adds GeneralErrorHandler to the global filters, so every MVC action gets its exception handling.
 */
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new GeneralErrorHandler());
        }
    }
}
