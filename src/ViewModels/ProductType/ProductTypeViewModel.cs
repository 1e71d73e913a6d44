/*
 * Edit model for a product type whose Name and Descricao must be non-empty. Each failure takes its
 * text from the Messages resource entry named in the attribute.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.ProductType
{
    public class ProductTypeViewModel : BaseViewModel
    {
        public ProductTypeViewModel()
        {
           
        }

        /// <summary>
        /// Carries no rule, so a posted 0 passes validation.
        /// </summary>
        [Display(Name = "Id")]
        public int IdProductType { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeController")]
        [Display(Name = "Nome")]
        public string Name { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeProductType")]
        [Display(Name = "Descrição")]
        public string Descricao { get; set; }

    }
}
