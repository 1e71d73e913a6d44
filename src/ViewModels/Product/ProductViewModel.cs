/*
 * Edit model for a product. Name, description and the two display names must be non-empty, and the
 * product type and customer ids must be at least 1. SelectLists supply the dropdown options, and
 * Cpu holds a nested list of computer models.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Product
{
    public class ProductViewModel : BaseViewModel
    {
        public ProductViewModel()
        {
        }

        [Display(Name = "Id")]
        public int IdProduct { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeController")]
        [Display(Name = "Nome")]
        public string Name { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeProduct")]
        [Display(Name = "Descrição")]
        public string Descricao { get; set; }

        /// <summary>
        /// NameProductType and NameCustomer share the ReqForm key, so either one missing shows the
        /// same message.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqForm")]
        [Display(Name = "Tipo Produto")]
        public string NameProductType { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqForm")]
        [Display(Name = "Cliente")]
        public string NameCustomer { get; set; }

        /// <summary>
        /// An id of 0, the int default when nothing is selected, fails the Range check and reports
        /// ReqProductType; any id of 1 or more passes.
        /// </summary>
        [Range(1, long.MaxValue, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqProductType")]
        [Display(Name = "Id Tipo Produto")]
        public int IdProductType { get; set; }

        [Range(1, long.MaxValue, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCustomer")]
        [Display(Name = "Id Cliente")]
        public int IdCustomer { get; set; }

        /// <summary>
        /// The constructor does not set Cpu, so it stays null until assigned and code reading it
        /// must create the list or handle null.
        /// </summary>
        [Display(Name = "CPU")]
        public List<Computer.ComputerViewModel> Cpu { get; set; }

        [Display(Name = "Tipo Produto")]
        public SelectList ProductType { get; set; }

        [Display(Name = "Cliente")]
        public SelectList Customer { get; set; }

    }
}
