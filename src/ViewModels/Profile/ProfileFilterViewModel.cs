/*
 * Search criteria for profiles by ID_PROFILE or NAME_PROFILE, with Display labels only and no rule
 * that rejects an empty name.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Profile
{
    public class ProfileFilterViewModel : BaseViewModel
    {
        public ProfileFilterViewModel()
        {

        }

        [Display(Name = "Id")]
        public int ID_PROFILE { get; set; }

        [Display(Name = "Nome")]
        public string NAME_PROFILE { get; set; }

    }
}
