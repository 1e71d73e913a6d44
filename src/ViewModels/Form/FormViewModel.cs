/*
 * Holds one form record for create and edit pages. The name, description and icon are all
 * required, with messages taken by key from the Messages resource.
 */
using CORE.CrossCutting;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Form
{
    public class FormViewModel : BaseViewModel
    {
        public FormViewModel()
        {

        }

        [Display(Name = "Id")]
        public int ID_FORM { get; set; }

        /// <summary>
        /// NAME_FORM is labelled Controller and DESC_FORM is labelled Nome, so views show these
        /// labels rather than the property names.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeController")]
        [Display(Name = "Controller")]
        public string NAME_FORM { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeForm")]
        [Display(Name = "Nome")]
        public string DESC_FORM { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqIconForm")]
        [Display(Name = "Icone")]
        public string ICON_FORM { get; set; }
    }
}
