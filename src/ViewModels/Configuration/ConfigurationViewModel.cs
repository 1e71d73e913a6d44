/*
 * Holds one system-configuration record for forms. The name and the colour are both required, and
 * both report failure under the same ReqNameProfile key from the Messages resource.
 */
using CORE.CrossCutting;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Configuration
{
    public class ConfigurationViewModel
    {
        [Display(Name = "Id")]
        public int ID_CONFIGURATION_SYSTEM { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNameProfile")]
        [Display(Name = "Nome")]
        public string NAME_SYSTEM { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNameProfile")]
        [Display(Name = "Cor")]
        public string COLOR_SYSTEM { get; set; }
    }
}
