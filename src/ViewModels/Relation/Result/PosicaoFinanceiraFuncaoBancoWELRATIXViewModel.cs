/*
 * Result row for a financial position report, holding Chassi, CodigoDaConcessionaria,
 * NumeroDaNotaFiscal, Familia, four non-nullable dates and a decimal Total. No validation
 * attributes apply.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Result
{
    public class PosicaoFinanceiraFuncaoBancoWELRATIXViewModel
    {
        [Display(Name = "Chassi")]
        public string Chassi { get; set; }

        [Display(Name = "Cód da Conc")]
        public string CodigoDaConcessionaria { get; set; }

        [Display(Name = "Número da Nota Fiscal")]
        public string NumeroDaNotaFiscal { get; set; }

        [Display(Name = "Família")]
        public string Familia { get; set; }

        [Display(Name = "Data da Venda")]
        public DateTime DataDaVenda { get; set; }

        [Display(Name = "Data de Faturamento")]
        public DateTime DataDeFaturamento { get; set; }

        [Display(Name = "Data Fim da Franquia")]
        public DateTime DataFimDaFranquia { get; set; }

        /// <summary>
        /// Non-nullable like the other three dates, so a row without this date shows
        /// DateTime.MinValue.
        /// </summary>
        [Display(Name = "Data Fim da Nota Fiscal")]
        public DateTime VencimentoDaNotaFiscal { get; set; }

        [Display(Name = "Total")]
        public decimal Total { get; set; }
    }
}
