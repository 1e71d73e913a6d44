/*
 * Result row for an invoice report, with Contrato, Chassi and Fatura as strings, two non-nullable
 * dates, an int Parcela and the decimal amounts ValorDaParcela, Valorpago and ValorBem.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Result
{
    public class PosicaoFinanceiraTordavikZendetraViewModel
    {

        [Display(Name = "Número Contrato")]
        public string Contrato { get; set; }

        [Display(Name = "Número do Chassi do veículo")]
        public string Chassi { get; set; }

        [Display(Name = "Número da Fatura")]
        public string Fatura { get; set; }

        [Display(Name = "Data de emissão da fatura")]
        public DateTime DataDeEmissaoDaFatura { get; set; }

        [Display(Name = "Data de vencimento da fatura")]
        public DateTime DataDeVencimentoDaFatura { get; set; }

        [Display(Name = "Valor da parcela")]
        public decimal ValorDaParcela { get; set; }

        /// <summary>
        /// Parcela holds a whole number, while ValorDaParcela, Valorpago and ValorBem are decimal,
        /// so adding them across rows keeps base-10 amounts exact.
        /// </summary>
        [Display(Name = "Numero da parcela")]
        public int Parcela { get; set; }

        [Display(Name = "Valor do pagamento")]
        public decimal Valorpago { get; set; }

        [Display(Name = "Valor do veículo")]
        public decimal ValorBem { get; set; }
    }
}
