/*
 * Edit model for a profile in which only NAME_PROFILE is validated. The audit fields and FL_ACTIVE
 * carry labels only, and the class does not derive from BaseViewModel.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;

namespace CORE.BackOffice.UI.ViewModels.Profile
{
    public class ProfileViewModel
    {
        [Display(Name = "Id")]
        public int ID_PROFILE { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNameProfile")]
        [Display(Name = "Nome")]
        public string NAME_PROFILE { get; set; }

        /// <summary>
        /// Non-nullable, so it holds DateTime.MinValue until set, whereas DATE_MODIFIED stays null.
        /// </summary>
        [Display(Name = "Data de Criação")]
        public DateTime CREATE_DATE { get; set; }

        [Display(Name = "Criado Por")]
        public int CreateUser { get; set; }

        [Display(Name = "Data de Modificação")]
        public DateTime? DATE_MODIFIED { get; set; }

        [Display(Name = "Modificado Por")]
        public int USER_MODIFIED { get; set; }

        [Display(Name = "Status")]
        public bool FL_ACTIVE { get; set; }
    }
}
