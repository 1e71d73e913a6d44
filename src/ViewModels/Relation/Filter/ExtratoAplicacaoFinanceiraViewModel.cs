/*
 * Report filter holding a chosen IdProduto with its SelectList of options and a DtInicio to DtFim
 * range. Both dates are non-nullable, so unset ones read as DateTime.MinValue.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Filter
{
    public class ExtratoAplicacaoFinanceiraViewModel : BaseViewModel
    {
        public int IdProduto { get; set; }
        [Display(Name = "Produto")]
        public SelectList TipoProduto { get; set; }

        [Display(Name = "Data início")]
        public DateTime DtInicio { get; set; }

        [Display(Name = "Data fim")]
        public DateTime DtFim { get; set; }
    }
}
