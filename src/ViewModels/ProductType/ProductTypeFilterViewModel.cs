/*
 * Search criteria for product types by id, name or Descricao. Only Display labels are set, so no
 * attribute here rejects empty values.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.ProductType
{
    public class ProductTypeFilterViewModel : BaseViewModel
    {
        public ProductTypeFilterViewModel()
        {

        }

        [Display(Name = "Id")]
        public int IdProductType { get; set; }

        [Display(Name = "Nome")]
        public string Name { get; set; }

        [Display(Name = "Descrição")]
        public string Descricao { get; set; }
    }
}
