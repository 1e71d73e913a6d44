/*
 * Carries the criteria of a search over computer–product links: the chosen ids, a SelectList of
 * options for each dropdown, and a status.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.ComputerProduct
{
    public class ComputerProductFilterViewModel
    {
        public ComputerProductFilterViewModel()
        {
            
        }

        public int IDComputerXProduct { get; set; }

        [Display(Name = "Id CPU")]
        public int IdComputer { get; set; }

        [Display(Name = "Id Produto")]
        public int IdProduct { get; set; }

        [Display(Name = "CPU")]
        public SelectList Computer { get; set; }

        [Display(Name = "Produto")]
        public SelectList Product { get; set; }

        /// <summary>
        /// Nullable, unlike the bool on the edit model, so the filter form can leave status unset.
        /// </summary>
        [Display(Name = "Status")]
        public bool? FL_ACTIVE { get; set; }        
    }
}
