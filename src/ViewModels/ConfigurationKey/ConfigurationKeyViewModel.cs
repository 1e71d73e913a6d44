/*
 * Holds a configuration key's name and description for forms; neither property carries a
 * validation attribute.
 */
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.ConfigurationKey
{
    public class ConfigurationKeyViewModel : BaseViewModel
    {
        public ConfigurationKeyViewModel()
        {
        }

        [Display(Name = "Nome")]
        public string Nome { get; set; }

        [Display(Name = "Descrição")]
        public string Descricao { get; set; }        
    }
}
