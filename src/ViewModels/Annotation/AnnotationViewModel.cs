/*
 * Holds one annotation for create and edit forms. Name and Descricao must be non-empty, and
 * failure messages are looked up by key in the Messages resource type.
 */
using CORE.CrossCutting;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Annotation
{
    public class AnnotationViewModel : BaseViewModel
    {
        public AnnotationViewModel()
        {

        }

        [Display(Name = "Id")]
        public int IdAnnotation { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeController")]
        [Display(Name = "Nome")]
        public string Name { get; set; }

        /// <summary>
        /// The description property is Descricao here but Description in the filter model, so code
        /// copying between the two must map it by name.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqNomeProduct")]
        [Display(Name = "Descrição")]
        public string Descricao { get; set; }
    }
}
