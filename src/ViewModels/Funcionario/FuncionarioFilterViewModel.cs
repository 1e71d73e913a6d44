/*
 * Carries the criteria of an employee search: name, Matricula, CPF number and a nullable status
 * that the form can leave unset.
 */
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Funcionario
{
    public class FuncionarioFilterViewModel : BaseViewModel
    {

        [Display(Name = "Nome")]
        public string Nome { get; set; }

        [Display(Name = "Matricula")]
        public string Matricula { get; set; }

        [Display(Name = "Nº CPF")]
        public string NrCPF { get; set; }

        [Display(Name = "Status")]
        public bool? FlActive { get; set; }

    }
}
