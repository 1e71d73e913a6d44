/*
 * Change-password form: only the current Password is required and masked, while the new password
 * fields carry only labels, so this model neither requires them nor checks that they match.
 */
using CORE.CrossCutting;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.User
{
    public class ChangePasswordViewModel
    {
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqPassWord")]
        [DataType(DataType.Password)]
        [Display(Name = "Senha")]
        public string Password { get; set; }

        [Display(Name = "Nova senha")]
        public string NewPassword { get; set; }

        [Display(Name = "Confirme nova senha")]
        public string ConfirmNewPassword { get; set; }
    }
}
