/*
 * User filter model that adds optional name, login, e-mail, CPF, birthday and phone fields to the
 * inherited audit fields of BaseViewModel, with no validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.User
{
    public class UserFilterViewModel : BaseViewModel
    {
        public UserFilterViewModel()
        { }

        [Display(Name = "Nome")]
        public string NAME_USER { get; set; }

        [Display(Name = "Login")]
        public string LOGIN_USER { get; set; }

        [Display(Name = "E-mail")]
        public string EMAIL { get; set; }

        [Display(Name = "CPF")]
        public string DOCUMENT { get; set; }

        [Display(Name = "Nascimento")]
        public DateTime? BIRTHDAY { get; set; }

        [Display(Name = "Telefone")]
        public string PHONE { get; set; }

        /// <summary>
        /// ID_PROFILE holds the chosen profile id, and PROFILE holds the SelectList of options for
        /// the dropdown.
        /// </summary>
        public int ID_PROFILE { get; set; }

        [Display(Name = "Perfil")]
        public SelectList PROFILE { get; set; }
    }
}
