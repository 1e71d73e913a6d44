/*
 * Result row for a limit report, with amounts held as decimal and percentages as double, and no
 * validation attributes.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Result
{
    public class LimiteViewModel
    {
        [Display(Name = "Tipo do produto")]
        public string Produto { get; set; }

        [Display(Name = "Valor do limite aprovado")]
        public decimal Aprovado { get; set; }

        [Display(Name = "Valor do limite contratado")]
        public decimal Contratado { get; set; }

        [Display(Name = "Valor do limite")]
        public decimal Limite { get; set; }

        /// <summary>
        /// Over, PUtilizado, GarantiaAprovado and GarantiaReal are double, and nothing here
        /// computes them from the decimal amounts, so they arrive exactly as the caller sets them.
        /// </summary>
        [Display(Name = "Percentual over")]
        public double Over { get; set; }

        [Display(Name = "Valor limite utilizado")]
        public decimal Utilizado { get; set; }

        [Display(Name = "Percentual de utilização do limite")]
        public double PUtilizado { get; set; }

        [Display(Name = "Percentual de garantia aprovado")]
        public double GarantiaAprovado { get; set; }

        [Display(Name = "Percentual real de garantia")]
        public double GarantiaReal { get; set; }

        /// <summary>
        /// TotalVnPrVo and TotalGeral are stored values, not sums derived from the other fields of
        /// this row.
        /// </summary>
        [Display(Name = "Total VN/PR/VO")]
        public decimal TotalVnPrVo { get; set; }

        [Display(Name = "Total geral")]
        public decimal TotalGeral { get; set; }
       
    }
}
