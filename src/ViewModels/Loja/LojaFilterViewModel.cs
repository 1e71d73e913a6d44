/*
 * Search criteria for a Loja record. Every property only has a label, so CNPJ is kept as a plain
 * string with no format or length rule applied here.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
namespace CORE.BackOffice.UI.ViewModels.Loja
{
    public class LojaFilterViewModel : BaseViewModel
    {
        public LojaFilterViewModel()
        {

        }

        [Display(Name = "Id")]
        public int IdLoja { get; set; }

        [Display(Name = "Nome")]
        public string Nome { get; set; }

        [Display(Name = "Descricao")]
        public string Descricao { get; set; }

        [Display(Name = "Cnpj")]
        public string CNPJ { get; set; }
    }
}
