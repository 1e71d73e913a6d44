/*
 * Search criteria for profile-screen links. ID_PROFILE and ID_FORM hold the chosen ids, PROFILE
 * and FORM hold the dropdown options, and FL_ACTIVE is nullable so status can be left unset.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.ProfileForm
{
    public class ProfileFormFilterViewModel
    {
        public ProfileFormFilterViewModel()
        {

        }

        [Display(Name = "Id Perfil")]
        public int ID_PROFILE { get; set; }

        [Display(Name = "Id Tela")]
        public int ID_FORM { get; set; }

        [Display(Name = "Perfil")]
        public SelectList PROFILE { get; set; }

        [Display(Name = "Tela")]
        public SelectList FORM { get; set; }

        [Display(Name = "Status")]
        public bool? FL_ACTIVE { get; set; }
    }
}
