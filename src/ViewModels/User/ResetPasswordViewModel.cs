/*
 * Reset-password form: the e-mail is required and checked by a regex, and Message and Status
 * travel with it unvalidated.
 */
using CORE.CrossCutting;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.User
{
    public class ResetPasswordViewModel
    {
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqEmail")]
        [DataType(DataType.EmailAddress)]
        [RegularExpression(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$", ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ValidationFormatEmail")]
        [Display(Name = "E-mail")]
        public string EMAIL { get; set; }
        public string Message { get; set; }
        public Models.StatusReturn Status { get; set; }
    }
}
