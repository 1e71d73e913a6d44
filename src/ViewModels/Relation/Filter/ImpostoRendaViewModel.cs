/*
 * Report filter holding a chosen IdInforme with its TipoInforme SelectList and a DtInicio to DtFim
 * range. Both dates are non-nullable, so unset dates read as DateTime.MinValue.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Relation.Filter
{
    public class ImpostoRendaViewModel : BaseViewModel
    {
        public int IdInforme { get; set; }
        [Display(Name = "Tipo Informe")]
        public SelectList TipoInforme { get; set; }

        [Display(Name = "Data início")]
        public DateTime DtInicio { get; set; }

        [Display(Name = "Data fim")]
        public DateTime DtFim { get; set; }
    }
}
