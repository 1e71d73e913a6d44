/*
 * One schedule row for a given weekday, with its office, date range, slot interval and up to three
 * time periods. Validation marks missing required fields with "*". The first period is a
 * non-nullable TimeSpan, while the second and third are nullable and optional.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace CORE.BackOffice.UI.ViewModels.Agenda
{
    public class ItemDefinirAgendaViewModel
    {
        [Display(Name = "ID")]
        public int Id { get; set; }
        [Required(ErrorMessage = "*"), Display(Name = "Dia da Semana")]
        public string Dia { get; set; }
        /// <summary>
        /// Range with typeof(TimeSpan) parses both bounds as TimeSpan values, so valid intervals
        /// run from 1 minute up to 16 hours 39 minutes.
        /// </summary>
        [Required(ErrorMessage = "*"), Display(Name = "Intervalo"), DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true), Range(typeof(TimeSpan), "00:01", "16:39")]
        public TimeSpan Intervalo { get; set; }
        [Required(ErrorMessage = "*"), Display(Name = "Consultório")]
        public string Consultorio { get; set; }
        /// <summary>
        /// The month comes first here, while AgendaViewModel formats its dates day first.
        /// </summary>
        [Required(ErrorMessage = "*"), Display(Name = "Data Inicio")]
        [DataType(DataType.DateTime)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DataInicio { get; set; }
        [Required(ErrorMessage = "*"), Display(Name = "Data Fim")]
        [DataType(DataType.DateTime)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DataFim { get; set; }
        /// <summary>
        /// Non-nullable, so an unbound value defaults to zero rather than null.
        /// </summary>
        [Required(ErrorMessage = "*"), Display(Name = "1º Período")]
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true)]
        public TimeSpan HoraInicio1 { get; set; }
        [Required(ErrorMessage = "*"), Display(Name = "Até")]
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true)]
        public TimeSpan HoraFim1 { get; set; }
        [Display(Name = "2º Período")]
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true)]
        public TimeSpan? HoraInicio2 { get; set; }
        [Display(Name = "Até")]
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true)]
        public TimeSpan? HoraFim2 { get; set; }
        [Display(Name = "3º Período")]
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true)]
        public TimeSpan? HoraInicio3 { get; set; }
        [Display(Name = "Até")]
        [DisplayFormat(DataFormatString = "{0:hh\\:mm}", ApplyFormatInEditMode = true)]
        public TimeSpan? HoraFim3 { get; set; }
    }
}
