/*
 * Holds one cargo record for forms and lists. Only Nome is validated; the remaining fields carry
 * creation and modification audit data and the FlActive status.
 */
using CORE.CrossCutting;
using System;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Cargo
{
    public class CargoViewModel
    {
        [Display(Name = "Id")]
        public int IdCargo { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNameProfile")]
        [Display(Name = "Nome")]
        public string Nome { get; set; }

        [Display(Name = "Data de Criação")]
        public DateTime CreateDate { get; set; }

        [Display(Name = "Criado Por")]
        public int CreateUser { get; set; }

        /// <summary>
        /// Nullable, unlike CreateDate, so a record can carry no modification date, while
        /// UserModified is a plain int whose only empty value is 0.
        /// </summary>
        [Display(Name = "Data de Modificação")]
        public DateTime? DateModified { get; set; }

        [Display(Name = "Modificado Por")]
        public int UserModified { get; set; }

        [Display(Name = "Status")]
        public bool FlActive { get; set; }
    }
}
