/*
 * Carries the criteria of a cargo search form, an id and a name, with their display labels for the
 * view.
 */
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Cargo
{
    public class CargoFilterViewModel : BaseViewModel
    {
        public CargoFilterViewModel()
        {
        }

        [Display(Name = "Id")]
        public int IdCargo { get; set; }

        [Display(Name = "Nome")]
        public string Nome { get; set; }
    }
}
