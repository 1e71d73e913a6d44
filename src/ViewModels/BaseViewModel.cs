/*
 * Audit fields for creation, modification and the active flag, with Portuguese labels, plus an
 * export type string, for view models to inherit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels
{
    public class BaseViewModel
    {
        [Display(Name = "Data de Criação")]
        public DateTime CREATE_DATE { get; set; }

        [Display(Name = "Criado Por")]
        public int CREATE_USER { get; set; }

        /// <summary>
        /// The modification fields and FL_ACTIVE are nullable, unlike the creation fields, so they
        /// can be left unset.
        /// </summary>
        [Display(Name = "Data de Modificação")]
        public DateTime? DATE_MODIFIED { get; set; }

        [Display(Name = "Modificado Por")]
        public int? USER_MODIFIED { get; set; }

        [Display(Name = "Status")]
        public bool? FL_ACTIVE { get; set; }

        public string TYPE_EXPORT { get; set; }
    }    
}
