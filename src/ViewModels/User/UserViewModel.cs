/*
 * User create and edit model: name, login, e-mail, CPF, password, birthday and profile are
 * validated with messages from the Messages resources.
 */
using CORE.CrossCutting;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.User
{
    /// <summary>
    /// The audit fields are repeated below instead of being inherited from BaseViewModel.
    /// </summary>
    public class UserViewModel
    {
        [Display(Name = "Id")]
        public int ID_USER { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqUserName")]
        [Display(Name = "Nome")]
        public string NAME_USER { get; set; }

        /// <summary>
        /// Login is required and limited to 100 characters.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLogin")]
        [Display(Name = "Login")]
        [StringLength(100)]
        public string LOGIN_USER { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqEmail")]
        [DataType(DataType.EmailAddress)]
        [RegularExpression(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$", ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ValidationFormatEmail")]
        [Display(Name = "E-mail")]
        public string EMAIL { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCPF")]
        [Display(Name = "CPF")]
        public string DOCUMENT { get; set; }

        /// <summary>
        /// The password is required and masked, and StringLength caps it at 100 characters.
        /// </summary>
        [StringLength(100)]
        [DataType(DataType.Password)]
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqPassWord")]
        [Display(Name = "Senha")]
        public string PASSWORD_USER { get; set; }

        /// <summary>
        /// BIRTHDAY is nullable, so a missing date binds as null and the Required attribute then
        /// reports ReqBirthday.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqBirthday")]
        [Display(Name = "Nascimento")]
        public DateTime? BIRTHDAY { get; set; }

        /// <summary>
        /// GENDER is a non-nullable char, so an unset value is '\0'.
        /// </summary>
        [Display(Name = "Sexo")]
        public char GENDER { get; set; }

        /// <summary>
        /// The confirmation is not required and has no comparison attribute, so this model never
        /// checks that it equals PASSWORD_USER.
        /// </summary>
        [StringLength(100)]
        [DataType(DataType.Password)]
        [Display(Name = "Confirmar Senha")]
        public string CONFIRM_PASSWORD_USER { get; set; }

        [Display(Name = "Telefone")]
        public string PHONE { get; set; }

        [Display(Name = "Perfil")]
        public string NAME_PROFILE { get; set; }

        [Display(Name = "Data de Criação")]
        public DateTime CREATE_DATE { get; set; }

        [Display(Name = "Criado Por")]
        public int CREATE_USER { get; set; }

        [Display(Name = "Data de Modificação")]
        public DateTime? DATE_MODIFIED { get; set; }

        [Display(Name = "Modificado Por")]
        public int? USER_MODIFIED { get; set; }

        [Display(Name = "Status")]
        public bool? FL_ACTIVE { get; set; }

        /// <summary>
        /// The upper limit is a ulong literal, so the double overload of Range is used and any
        /// positive int is allowed; the unselected default 0 fails with the ReqProfile message.
        /// </summary>
        [Range(1, 10000000000000000000, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqProfile")]
        [Display(Name = "Id Perfil")]
        public int ID_PROFILE { get; set; }

        /// <summary>
        /// PROFILE supplies the dropdown options, and ID_PROFILE receives the selected value.
        /// </summary>
        [Display(Name = "Perfil")]
        public SelectList PROFILE { get; set; }
    }
}
