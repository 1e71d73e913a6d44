using System;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Relation.Result
{
    /// <summary>
    /// Result model for a standard CDB statement that holds the application date, the product type,
    /// maturity, the amount applied, the index and rate, gross and net redemption with IR and IOF,
    /// the count of judicial blocks and the total.
    /// </summary>
    public class ExtratoDaAplicacaoFinanceiraCdbStd
    {
        [Display(Name = "Data da aplicação")]
        public DateTime DataDaAplicacao { get; set; }
        /// <summary>
        /// Papel is labelled as the fixed-income product type, not as a paper number.
        /// </summary>
        [Display(Name = "Tipo de produto da renda fixa")]
        public string Papel { get; set; }
        [Display(Name = "Data de vencimento da aplicação")]
        public DateTime Vencimento { get; set; }
        [Display(Name = "Valor aplicado")]
        public decimal ValorAplicado { get; set; }
        [Display(Name = "Índice")]
        public string Indice { get; set; }
        /// <summary>
        /// The label calls this a monthly percentage rate, and it is a double rather than a
        /// decimal.
        /// </summary>
        [Display(Name = "Valor percentual da taxa ao mês ")]
        public double Taxa { get; set; }
        /// <summary>
        /// The gross redemption and ValorResgateLiquido are separate fields, and nothing here
        /// derives the net value from IR and IOF.
        /// </summary>
        [Display(Name = "Valor do resgate bruto")]
        public decimal VlrResgateBruto { get; set; }
        [Display(Name = "Valor do IR da aplicação")]
        public decimal Ir { get; set; }
        [Display(Name = "Valor do IOF da aplicação")]
        public decimal Iof { get; set; }
        [Display(Name = "Valor do resgate liquido")]
        public decimal ValorResgateLiquido { get; set; }
        [Display(Name = "Quantidade de bloqueios judiciais")]
        public int QuantidadeDeBloqueios { get; set; }
        [Display(Name = "Valor total da aplicação")]
        public decimal Total { get; set; }
    }
}
