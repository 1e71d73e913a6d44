/*
 * Result model for a monthly CDB statement that holds the previous and current balance, the
 * month's totals for quotas, gross yield and gross redemption, and the data that identifies the
 * application.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Relation.Result
{
    public class ExtratoDaAplicacaoFinanceiraCdbCot
    {
        /// <summary>
        /// Money values are decimal to avoid binary rounding, while Percentual and
        /// QuantidadeDeBloqueios are double.
        /// </summary>
        [Display(Name = "Valor do saldo anterior")]
        public decimal SaldoAnterior { get; set; }
        [Display(Name = "Valor total cotizado no mês")]
        public decimal TotalCotizadoNoMes { get; set; }
        [Display(Name = "Valor do rendimento bruto no mês")]
        public decimal RendimentoBrutoNoMes { get; set; }
        [Display(Name = "Valor do resgate bruto no mês")]
        public decimal ResgateBrutoNoMes { get; set; }
        [Display(Name = "Valor do saldo atual")]
        public decimal SaldoAtual { get; set; }
        [Display(Name = "Numero do CDB")]
        public string NumeroDoCDB { get; set; }
        /// <summary>
        /// The label has a trailing space, and it shows in rendered labels.
        /// </summary>
        [Display(Name = "Data da aplicação ")]
        public DateTime DataDaAplicacao { get; set; }
        [Display(Name = "Data do vencimento da aplicação")]
        public DateTime DataDeVencimento { get; set; }
        [Display(Name = "Índice")]
        public string Indice { get; set; }
        [Display(Name = "Percentual")]
        public double Percentual { get; set; }
        [Display(Name = "Valor em R$ aplicado")]
        public decimal ValorAplicado { get; set; }
        /// <summary>
        /// This class keeps the original CDB number apart from NumeroDoCDB.
        /// </summary>
        [Display(Name = "Número do CDB original")]
        public string NumeroDoCDBOriginal { get; set; }
        /// <summary>
        /// This count is declared double here, while the Hb and Std result models use int for it.
        /// </summary>
        [Display(Name = "Quantidade de bloqueio judicial")]
        public double QuantidadeDeBloqueios { get; set; }
        [Display(Name = "Valor total aplicado")]
        public decimal Total { get; set; }
    }
}
