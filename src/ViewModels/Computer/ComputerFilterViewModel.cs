/*
 * Holds search criteria for computers; only Display labels are set, so no attribute here rejects
 * an empty Ip or HostName.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
namespace CORE.BackOffice.UI.ViewModels.Computer
{
    public class ComputerFilterViewModel : BaseViewModel
    {
        public ComputerFilterViewModel()
        {

        }

        [Display(Name = "Id")]
        public int Id { get; set; }

        [Display(Name = "IP")]
        public string Ip { get; set; }

        [Display(Name = "HostName")]
        public string HostName { get; set; }
    }
}
