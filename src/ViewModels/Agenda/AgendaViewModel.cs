/*
 * Form model for defining a doctor's schedule. It holds the office, unit and specialty, a flag for
 * each weekday, a date range, a slot interval and up to three time periods. It also carries the
 * doctor list for a dropdown and the rows of already defined schedules. Its DataAnnotations
 * attributes drive MVC validation, labels and display formatting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.ViewModels.Agenda
{
    public class AgendaViewModel
    {
        [Display(Name = "ID")]
        public int Id { get; set; }

        /// <summary>
        /// The single-space message flags the field as invalid while showing no visible text.
        /// Nullable ints let an empty field bind to null, so Required reports it instead of
        /// accepting 0.
        /// </summary>
        [Required(ErrorMessage = " "), Display(Name = "IdConsultório")]
        public int? IdConsultorio { get; set; }
        [Required(ErrorMessage = " "), Display(Name = "Consultório")]
        public string Consultorio { get; set; }
        [Required(ErrorMessage = " "), Display(Name = "Unidade")]
        public int? IdUnidade { get; set; }
        [Required(ErrorMessage = " "), Display(Name = "Especialidade")]
        public int? IdEspecialidade { get; set; }
        /// <summary>
        /// Unlike the seven weekday booleans below, this holds a single day as a number and carries
        /// no validation attribute.
        /// </summary>
        public int IdDiaSemana { get; set; }
        [Display(Name = "Confirmação Automatica")]
        public bool FlConfirmacaoAutomatica { get; set; }

        /// <summary>
        /// Each weekday is a separate checkbox, so any combination of days can be selected at once.
        /// </summary>
        [Display(Name = "Segunda")]
        public bool Segunda { get; set; }
        [Display(Name = "Terça")]
        public bool Terca { get; set; }
        [Display(Name = "Quarta")]
        public bool Quarta { get; set; }
        [Display(Name = "Quinta")]
        public bool Quinta { get; set; }
        [Display(Name = "Sexta")]
        public bool Sexta { get; set; }
        [Display(Name = "Sabado")]
        public bool Sabado { get; set; }
        [Display(Name = "Domingo")]
        public bool Domingo { get; set; }

        /// <summary>
        /// The colon is escaped because TimeSpan custom formats treat it as a literal only when
        /// escaped. For example, an interval of 1 hour 30 minutes displays as "01:30".
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true), Display(Name = "Intervalo")]
        [Required(ErrorMessage = " ")]
        public TimeSpan? Intervalo { get; set; }
        /// <summary>
        /// Displayed day first, then month, then four-digit year; ApplyFormatInEditMode applies the
        /// same pattern to edit inputs.
        /// </summary>
        [Required(ErrorMessage = " "), Display(Name = "Data Inicio")]
        [DataType(DataType.DateTime)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd/MM/yyyy}")]
        public DateTime? DataInicio { get; set; }
        [Required(ErrorMessage = " "), Display(Name = "Data Fim")]
        [DataType(DataType.DateTime)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd/MM/yyyy}")]
        public DateTime? DataFim { get; set; }
        /// <summary>
        /// Only the first period is required. The second and third periods below are optional.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true), Display(Name = "1º Período")]
        [Required(ErrorMessage = " ")]
        public TimeSpan? HoraInicioUm { get; set; }
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true), Display(Name = "Até")]
        [Required(ErrorMessage = " ")]
        public TimeSpan? HoraFimUm { get; set; }
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true), Display(Name = "2º Período")]
        public TimeSpan? HoraInicioDois { get; set; }
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true), Display(Name = "Até")]
        public TimeSpan? HoraFimDois { get; set; }
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true), Display(Name = "3º Período")]
        public TimeSpan? HoraInicioTres { get; set; }
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true), Display(Name = "Até")]
        public TimeSpan? HoraFimTres { get; set; }
        public int MedicoId { get; set; }

        /// <summary>
        /// Options for a dropdown of doctors; MedicoId above holds the selected value.
        /// </summary>
        [Display(Name = "Médicos:")]
        public List<SelectListItem> Medicos { get; set; }
        /// <summary>
        /// Rows of schedules shown with this form, one per ItemDefinirAgendaViewModel.
        /// </summary>
        public List<ItemDefinirAgendaViewModel> Agendas { get; set; }

    }
}
