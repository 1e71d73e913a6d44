/*
 * Carries the optional criteria of an annotation search form (an id, a name and a description),
 * each labelled through Display for the view.
 */
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Annotation
{
    public class AnnotationFilterViewModel : BaseViewModel
    {
        public AnnotationFilterViewModel()
        {

        }

        [Display(Name = "Id")]
        public int IdAnnotation { get; set; }

        [Display(Name = "Nome")]
        public string Name { get; set; }

        [Display(Name = "Descrição")]
        public string Description { get; set; }

    }
}
