/*
 * Handles anonymous sign-in, sign-out and password reset. A login post looks the user up by login
 * name, checks the password against the stored hash with BCrypt, then sets the auth cookie and
 * stores the User entity in Session. The result goes back as JSON, so the page can navigate or
 * show a message itself. A password reset calls the user application and shows either a success
 * view or the same form with a Warning or Error status.
 */
using System;
using System.ServiceModel;
using System.Web.Mvc;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.DI;
using CORE.BackOffice.UI.Models;
using CORE.Domain.Entities;
using System.Web.Security;
using CORE.BackOffice.UI.ViewModels.User;
using Core.Security;

namespace CORE.BackOffice.UI.Controllers
{
    [AllowAnonymous]
    public class LoginController : Controller
    {
        private readonly IUserApplication _userApplication;

        public LoginController(IUserApplication userApplication)
        {
            _userApplication = userApplication;
        }

        public ActionResult Index()
        {


            // The login view shows the first entry of the array returned by
            // Info.GetEnderecosFisicos through ViewBag.Address, so the array needs at least one
            // element.
            string[] data = Info.GetEnderecosFisicos();
            ViewBag.Address = data[0];      

            return View();
        }

        [HttpPost]
        [AllowAnonymous]
        public ActionResult Index(ViewModels.LoginViewModel login)
        {

            try
            {
                // SignIn receives a User carrying only the login name. A null result means no
                // matching login and leads to the not-found warning.
                var user = _userApplication.SignIn(new User() { Login = login.UserName });
                if (user != null)
                {
                    // BCrypt.Verify compares the typed password with the stored hash. A missing
                    // password is replaced by an empty string so that Verify always gets a string.
                    if (BCrypt.Net.BCrypt.Verify(login.Password ?? string.Empty, user.Password))

                    {
                        Autenticar(user);
                        // The Home page URL is returned in the JSON instead of a server redirect,
                        // because the form posts for a JSON reply and the client navigates itself.
                        return Json(new { Status = "OK", Url = Url.Action("Index", "Home") }, JsonRequestBehavior.AllowGet);
                    }
                    else
                        return Json(new { Status = StatusReturn.Warning.ToString(), modalCode = string.Empty, Message = "Usuário ou senha inválido!" }, JsonRequestBehavior.AllowGet);
                }
                else
                    return Json(new { Status = StatusReturn.Warning.ToString(), modalCode = string.Empty, Message = "Usuário não encontrado!" }, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                return Json(new { Status = StatusReturn.Error.ToString(), Message = ex.Message });
            }
        }
        [HttpGet]
        public ActionResult LogOff()
        {
            // The forms ticket is cleared and the session is abandoned, which drops the Usuario
            // entry stored at login.
            FormsAuthentication.SignOut();
            Session.Abandon();
            FormsAuthentication.RedirectToLoginPage();
            return RedirectToAction("Index");
        }

        [HttpGet]
        [AllowAnonymous]
        public ActionResult ResetPassword()
        {
            return View(new ResetPasswordViewModel());
        }
        [HttpGet]
        public ActionResult ChangePassword()
        {
            return View(new ChangePasswordViewModel());
        }
        [HttpPost]
        public ActionResult ChangePassword(ChangePasswordViewModel changePasswordViewModel)
        {
            return View(new ChangePasswordViewModel());
        }

        [HttpPost]
        public ActionResult ResetPassword(ResetPasswordViewModel pass)
        {
            try
            {
                // Success is assumed only when ResetPassword returns without throwing. A
                // FaultException becomes Warning and any other exception becomes Error, and both
                // redisplay the form with the message.
                _userApplication.ResetPassword(pass.EMAIL);
            }
            catch (FaultException ex)
            {
                pass.Status = StatusReturn.Warning;
                pass.Message = ex.Message;
                return View(pass);

            }
            catch (Exception ex)
            {
                pass.Status = StatusReturn.Error;
                pass.Message = ex.Message;
                return View(pass);
            }
            pass.Status = StatusReturn.Success;
            pass.Message = "Enviada por e-mail!";
            return View("ResetPassword_Sucess", pass);
        }

        private void Autenticar(User user)
        {
            // The cookie is set through FormsAuth with the user's Name, while Session keeps the
            // whole User entity for later requests.
            new FormsAuth().SetAuthCookie(user.Name, false);
            Session["Usuario"] = user;
        }
    }
}
