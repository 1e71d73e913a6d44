/*
 * Search criteria for pages, carrying PageViewModel's Required and StringLength rules but not
 * AllowHtml or the icon. When validated, an empty NAME_MENU, CONTENT or URL, or a URL longer than
 * 100 characters, makes ModelState invalid.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Page
{
    public class PageFilterViewModel : BaseViewModel
    {
        public PageFilterViewModel()
        {

        }

        [Display(Name = "Id")]
        public int ID_PAGE { get; set; } 

        [Required]
        [StringLength(200)]
        [Display(Name = "Menu")]
        public string NAME_MENU { get; set; }

        [Required]
        [Display(Name = "Conteudo")]
        public string CONTENT { get; set; }

        [Required]
        [StringLength(100)]
        [Display(Name = "Url")]
        public string URL { get; set; }
    }
}
