/*
 * Search criteria for products by id, name or description. Only Display labels are applied, so
 * nothing here rejects empty or partial values.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
namespace CORE.BackOffice.UI.ViewModels.Product
{
    public class ProductFilterViewModel : BaseViewModel
    {
        public ProductFilterViewModel()
        {

        }

        [Display(Name = "Id")]
        public int IdProduct { get; set; }

        [Display(Name = "Nome")]
        public string Name { get; set; }

        [Display(Name = "Descrição")]
        public string Description { get; set; }
    }
}
