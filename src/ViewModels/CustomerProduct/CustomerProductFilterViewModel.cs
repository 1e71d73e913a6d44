/*
 * Search criteria for customer-product links, pairing each int id with a SelectList of dropdown
 * options. Unlike most filters here, it does not derive from BaseViewModel.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.CustomerProduct
{
    public class CustomerProductFilterViewModel
    {
        public CustomerProductFilterViewModel()
        {

        }

        [Display(Name = "Id Cliente")]
        public int IdCustomer { get; set; }

        [Display(Name = "Id Produto")]
        public int IdProduct { get; set; }

        [Display(Name = "Cliente")]
        public SelectList Customer { get; set; }

        [Display(Name = "Produto")]
        public SelectList Product { get; set; }

        /// <summary>
        /// Nullable, so it stays null when no status is posted.
        /// </summary>
        [Display(Name = "Status")]
        public bool? FL_ACTIVE { get; set; }
    }
}
