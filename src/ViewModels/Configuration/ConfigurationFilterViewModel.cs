/*
 * Carries the criteria of a system-configuration search (an id, a title and a colour), labelled
 * through Display for the view.
 */
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Configuration
{
    public class ConfigurationFilterViewModel : BaseViewModel
    {
        public ConfigurationFilterViewModel()
        {
        }

        [Display(Name = "Id")]
        public int ID_CONFIGURATION_SYSTEM { get; set; }

        [Display(Name = "Titulo")]
        public string NAME_SYSTEM { get; set; }
        
        [Display(Name = "Cor")]
        public string COLOR_SYSTEM { get; set; }
    }
}
