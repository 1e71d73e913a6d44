/*
 * Login form model: both fields are required, take their messages from the Messages resources and
 * are limited to 100 characters.
 */
using CORE.CrossCutting;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels
{
    public class LoginViewModel
    {
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqUserName")]
        [Display(Name = "Login:")]
        [StringLength(100)]
        public string UserName { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqPassWord")]
        [Display(Name = "Senha:")]
        [StringLength(100)]
        [DataType(DataType.Password)]
        public string Password { get; set; }
    }
}
