/*
 * Report filter holding a chosen IdMarca alongside the Marca SelectList of dropdown options.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Filter
{
    public class GarantiaLimiteViewModel : BaseViewModel
    {
        public int IdMarca { get; set; }
        [Display(Name = "Marca")]
        public SelectList Marca { get; set; }
    }
}
