/*
 * Carries the criteria of a form search (an id, a name and a description), with labels for the
 * view.
 */
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Form
{
    public class FormFilterViewModel : BaseViewModel
    {
        public FormFilterViewModel()
        {

        }

        [Display(Name = "Id")]
        public int ID_FORM { get; set; }

        [Display(Name = "Nome")]
        public string NAME_FORM { get; set; }

        [Display(Name = "Descricao")]
        public string DESC_FORM { get; set; }

    }
}
