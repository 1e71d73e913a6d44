/*
 * Edit model for one profile-screen link with per-action flags. Both ids must be at least 1 and
 * both names non-empty, while the four nullable permission flags and the audit fields carry no
 * rule. PROFILE and FORM supply the dropdown options.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.ProfileForm
{
    public class ProfileFormViewModel
    {
        [Display(Name = "Id")]
        public int ID_PROFILE_X_FORM { get; set; }

        /// <summary>
        /// Range(1, long.MaxValue) takes the double overload, so the int default 0 fails with
        /// ReqProfile and any id from 1 up passes.
        /// </summary>
        [Range(1, long.MaxValue, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqProfile")]
        [Display(Name = "Id Perfil")]
        public int ID_PROFILE { get; set; }

        [Range(1, long.MaxValue, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqForm")]
        [Display(Name = "Id Tela")]
        public int ID_FORM { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqProfile")]
        [Display(Name = "Perfil")]
        public string NAME_PROFILE { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqForm")]
        [Display(Name = "Tela")]
        public string NAME_FORM { get; set; }

        /// <summary>
        /// Each flag is bool?, so it can be null as well as true or false; code reading these flags
        /// must handle null separately from false.
        /// </summary>
        [Display(Name = "Pesquisar")]
        public bool? FL_SEARCH { get; set; }

        [Display(Name = "Criar")]
        public bool? FL_CREATE { get; set; }

        [Display(Name = "Deletar")]
        public bool? FL_DELETE { get; set; }

        [Display(Name = "Alterar")]
        public bool? FL_UPDATE { get; set; }

        /// <summary>
        /// Non-nullable, so it is DateTime.MinValue until assigned, unlike DATE_MODIFIED, which
        /// stays null.
        /// </summary>
        [Display(Name = "Data de Criação")]
        public DateTime CREATE_DATE { get; set; }

        [Display(Name = "Criado Por")]
        public int CREATE_USER { get; set; }

        [Display(Name = "Data de Modificação")]
        public DateTime? DATE_MODIFIED { get; set; }

        [Display(Name = "Modificado Por")]
        public int USER_MODIFIED { get; set; }

        [Display(Name = "Status")]
        public bool FL_ACTIVE { get; set; }

        [Display(Name = "Perfil")]
        public SelectList PROFILE { get; set; }

        [Display(Name = "Form")]
        public SelectList FORM { get; set; }

    }
}
