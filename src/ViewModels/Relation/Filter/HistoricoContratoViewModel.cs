/*
 * Report filter pairing IdStatus and IdProduto with the Status and Produto SelectLists of dropdown
 * options. Neither id has a rule, so 0 passes.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Filter
{
    public class HistoricoContratoViewModel : BaseViewModel
    {
        public int IdStatus { get; set; }
        [Display(Name = "Status")]
        public SelectList Status { get; set; }
        public int IdProduto { get; set; }
        [Display(Name = "Produto")]
        public SelectList Produto { get; set; }
    }
}
