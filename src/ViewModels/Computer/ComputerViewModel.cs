/*
 * Edit model for a computer. Ip, HostName and Description must each be non-empty, and each failure
 * reports a message looked up by name in the shared Messages resources. The two int keys carry no
 * rule.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using CORE.CrossCutting;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Computer
{
    public class ComputerViewModel : BaseViewModel
    {
        public ComputerViewModel()
        {
          
        }

        [Display(Name = "Id")]
        public int IdComputer { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeController")]
        [Display(Name = "IP")]
        public string Ip { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeProduct")]
        [Display(Name = "HostName")]
        public string HostName { get; set; }

        /// <summary>
        /// Uses the same message key as HostName, so a missing description and a missing host name
        /// show the same text.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeProduct")]
        [Display(Name = "Descrição")]
        public string Description { get; set; }

        [Display(Name = "IDComputerXProduct")]
        public int IDComputerXProduct { get; set; }
        
    }
}
