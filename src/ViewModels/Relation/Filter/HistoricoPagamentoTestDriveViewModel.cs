/*
 * Flat report model with strings Operacao, Nome, CpfCnpj, Produto and Sistema, dates DtBase and
 * DtVencimento, a count QtdParcela and amounts ValorOperacao and ValorParcela. None of its fields
 * is validated.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Filter
{
    public class HistoricoPagamentoTestDriveViewModel : BaseViewModel
    {
        [Display(Name = "Operação")]
        public string Operacao { get; set; }

        [Display(Name = "Nome")]
        public string Nome { get; set; }

        [Display(Name = "CPF/CNPJ")]
        public string CpfCnpj { get; set; }

        [Display(Name = "Produto")]
        public string Produto { get; set; }

        [Display(Name = "Sistema")]
        public string Sistema { get; set; }

        [Display(Name = "Data Base")]
        public DateTime DtBase{ get; set; }

        [Display(Name = "Dt. Venc")]
        public DateTime DtVencimento { get; set; }

        [Display(Name = "Qtde. Parc")]
        public int QtdParcela { get; set; }

        /// <summary>
        /// Both amounts are double, which stores binary approximations; for example, 0.1 + 0.2
        /// gives 0.30000000000000004, so round these values when formatting or comparing.
        /// </summary>
        [Display(Name = "Vlr. Operação")]
        public double ValorOperacao { get; set; }

        [Display(Name = "Vlr. Parc")]
        public double ValorParcela { get; set; }
    }
}
