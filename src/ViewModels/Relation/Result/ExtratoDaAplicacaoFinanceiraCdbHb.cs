using System;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Relation.Result
{
    /// <summary>
    /// Result model for a CDB statement that adds a tax breakdown to the month's balances and
    /// totals: the gross redemption at the base date, IR, IOF, the amount available for redemption
    /// and the gross and net yields for the period.
    /// </summary>
    public class ExtratoDaAplicacaoFinanceiraCdbHb
    {
        [Display(Name = "Valor do saldo anterior")]
        public decimal SaldoAnterior { get; set; }
        [Display(Name = "Valor total cotizado no mês")]
        public decimal TotalCotizadoNoMes { get; set; }
        /// <summary>
        /// The label leaves out "no mês" although the property name keeps it, and the same holds
        /// for ResgateBrutoNoMes.
        /// </summary>
        [Display(Name = "Valor do rendimento bruto")]
        public decimal RendimentoBrutoNoMes { get; set; }
        [Display(Name = "Valor do resgate bruto")]
        public decimal ResgateBrutoNoMes { get; set; }
        [Display(Name = "Valor do saldo atual")]
        public decimal SaldoAtual { get; set; }
        [Display(Name = "Numero do CDB")]
        public string NumeroDoCDB { get; set; }
        [Display(Name = "Data da aplicação")]
        public DateTime DataDaAplicacao { get; set; }
        [Display(Name = "Data de vencimento da aplicação")]
        public DateTime DataDeVencimento { get; set; }
        [Display(Name = "Valor do resgate bruto base")]
        public decimal ValorResgateBrutoDataBase { get; set; }
        /// <summary>
        /// IR and IOF are separate decimals, and no code here combines them with the gross
        /// redemption.
        /// </summary>
        [Display(Name = "Valor do IR da aplicação")]
        public decimal Ir { get; set; }
        [Display(Name = "Valor do IOF da aplicação")]
        public decimal Iof { get; set; }
        [Display(Name = "Valor disponível para resgate")]
        public decimal ValorDisponivelParaResgate { get; set; }
        /// <summary>
        /// The gross and net period yields are stored separately, and nothing here derives one from
        /// the other.
        /// </summary>
        [Display(Name = "Rendimento Bruto no período")]
        public decimal RendimentoPeriodoBruto { get; set; }
        [Display(Name = "Rendimento Liquido no período")]
        public decimal RendimentoPeriodoLiquido { get; set; }
        /// <summary>
        /// An int here, unlike the double in the Cot model.
        /// </summary>
        [Display(Name = "Quantidade de bloqueios judiciais")]
        public int QuantidadeDeBloqueios { get; set; }
        [Display(Name = "Valor total da aplicação")]
        public decimal Total { get; set; }
    }
}
