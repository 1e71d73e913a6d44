/*
 * Result row for a report, with no validation and no BaseViewModel base class; Display names give
 * each field its label.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Result
{
    public class GarantiaViewModel
    {

        [Display(Name = "Produto garantido")]
        public string Produto { get; set; }

        [Display(Name = "Nome da instituição garantidora")]
        public string Instituicao { get; set; }

        [Display(Name = "Código identificador da garantia")]
        public decimal IdDaGarantia { get; set; }

        [Display(Name = "Data de vencimento da garantia")]
        public DateTime DataDeVencimento { get; set; }

        /// <summary>
        /// Valor is double while IdDaGarantia and ProdutoCoberto are decimal, so a value such as
        /// 0.1 is held inexactly in Valor but exactly in the decimal fields.
        /// </summary>
        [Display(Name = "valor garantido")]
        public double Valor { get; set; }

        [Display(Name = "Produto coberto")]
        public decimal ProdutoCoberto { get; set; }

        [Display(Name = "Link para a garantia em questão")]
        public string LinkParaGarantia { get; set; }
       
    }
}
