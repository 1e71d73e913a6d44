/*
 * Holds one computer–product link for create and edit forms. Each side is a trio of a numeric id,
 * a required display name and a SelectList of dropdown options. Audit fields and a status flag
 * complete the model, and validation messages come by key from the Messages resource.
 */
using CORE.CrossCutting;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.ComputerProduct
{
    public class ComputerProductViewModel
    {

        [Display(Name = "Id")]
        public int IDComputerXProduct { get; set; }

        /// <summary>
        /// Range(1, 1e19) on an int only enforces a minimum of 1, since no int reaches the upper
        /// bound. An unselected dropdown that posts 0 fails with the ReqComputer message.
        /// </summary>
        [Range(1, 1e19, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqComputer")]
        [Display(Name = "Id CPU")]
        public int IdComputer { get; set; }

        /// <summary>
        /// Same minimum-of-1 rule as IdComputer, reported with ReqProduct.
        /// </summary>
        [Range(1, 1e19, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqProduct")]
        [Display(Name = "Id Produto")]
        public int IdProduct { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqComputer")]
        [Display(Name = "CPU")]
        public string NAME_Computer { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqProduct")]
        [Display(Name = "Produto")]
        public string NAME_Product { get; set; }

        [Display(Name = "Data de Criação")]
        public DateTime CREATE_DATE { get; set; }

        [Display(Name = "Criado Por")]
        public int CREATE_USER { get; set; }

        [Display(Name = "Data de Modificação")]
        public Nullable<DateTime> DATE_MODIFIED { get; set; }

        [Display(Name = "Modificado Por")]
        public int USER_MODIFIED { get; set; }

        [Display(Name = "Status")]
        public bool FL_ACTIVE { get; set; }

        [Display(Name = "CPU")]
        public SelectList Computer { get; set; }

        [Display(Name = "Product")]
        public SelectList Product { get; set; }

    }
}
