/*
 * Report filter with three int-and-SelectList pairs: IdTipoPosicao with TipoPosicao, IdFamilia
 * with Familia, and IdMarca with Marca. No id carries a rule, so 0 passes validation.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Filter
{
    public class PosicaoFinanceiraViewModel : BaseViewModel
    {
       
        public int IdTipoPosicao { get; set; }
        [Display(Name = "Tipo Posição")]
        public SelectList TipoPosicao { get; set; }

        public int IdFamilia { get; set; }
        [Display(Name = "Família")]
        public SelectList Familia { get; set; }

        public int IdMarca { get; set; }
        [Display(Name = "Marca")]
        public SelectList Marca { get; set; }
    }
}
