/*
 * Edit model for a page. Menu name, content, url and icon are all required, with the menu name
 * capped at 200 characters and the url at 100.
 */
using CORE.CrossCutting;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Page
{
    public class PageViewModel : BaseViewModel
    {
        [Display(Name = "Id")]
        public int ID_PAGE { get; set; } 

        [Required]
        [StringLength(200)]
        [Display(Name = "Menu")]
        public string NAME_MENU { get; set; }

        [Required]
        [AllowHtml]
        [Display(Name = "Conteudo")]
        public string CONTENT { get; set; }

        [Required]
        [StringLength(100)]
        [Display(Name = "Url")]
        public string URL { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqIconForm")]
        [Display(Name = "Icone")]
        public string ICON_PAGE { get; set; }
    }
}
