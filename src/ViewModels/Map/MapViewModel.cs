/*
 * Menu node model. DESCRIPTION is required and capped at 200 characters, and ID_PARENT is nullable
 * so a node can be saved with no ID_PARENT value.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Map
{
    public class MapViewModel : BaseViewModel
    {
        [Display(Name = "Id")]
        public int ID_MAP { get; set; } 

        [Required]
        [StringLength(200)]
        [Display(Name = "Menu")]
        public string DESCRIPTION { get; set; }

        [Display(Name = "Id Noh")]
        public int? ID_PARENT { get; set; }
    }
}
