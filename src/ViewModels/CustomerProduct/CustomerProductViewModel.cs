/*
 * Edit model for one customer-product link. Both ids must be at least 1 and both names non-empty,
 * while the audit fields and FL_ACTIVE carry no rule. Two SelectLists supply the dropdown options.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.CustomerProduct
{
    public class CustomerProductViewModel
    {
        [Display(Name = "Id")]
        public int IdCustomerXProduct { get; set; }

        /// <summary>
        /// Range(1, long.MaxValue) resolves to the double overload. Any id of 1 or more passes, but
        /// the int default 0, as when no customer is picked, fails with the ReqProfile message.
        /// </summary>
        [Range(1, long.MaxValue, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqProfile")]
        [Display(Name = "Id Cliente")]
        public int IdCustomer { get; set; }

        [Range(1, long.MaxValue, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqForm")]
        [Display(Name = "Id Produto")]
        public int IdProduct { get; set; }

        /// <summary>
        /// Reuses the ReqProfile key of IdCustomer, so a missing id and a missing name show the
        /// same message.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqProfile")]
        [Display(Name = "Customer")]
        public string NameCustomer { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqForm")]
        [Display(Name = "Produto")]
        public string NameProduct { get; set; }

        [Display(Name = "Data de Criação")]
        public DateTime CREATE_DATE { get; set; }

        [Display(Name = "Criado Por")]
        public int CREATE_USER { get; set; }

        [Display(Name = "Data de Modificação")]
        public DateTime? DATE_MODIFIED { get; set; }

        [Display(Name = "Modificado Por")]
        public int USER_MODIFIED { get; set; }

        [Display(Name = "Status")]
        public bool FL_ACTIVE { get; set; }

        [Display(Name = "Cliente")]
        public SelectList Customer { get; set; }

        [Display(Name = "Produto")]
        public SelectList Product { get; set; }
    }
}
