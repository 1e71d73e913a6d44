/*
 * Exposes FormsAuthentication.SetAuthCookie as an instance method that issues the login cookie.
 */
using System.Web.Security;

namespace CORE.BackOffice.UI.DI
{
    public class FormsAuth
    {
        public void SetAuthCookie(string userName, bool remember)
        {
            FormsAuthentication.SetAuthCookie(userName, remember);
        }
    }
}
