/*
 * Defines the view models for employee forms and for the documents held by an employee.
 * FuncionarioViewModel gathers personal, address, identity-document, bank and payroll fields, plus
 * audit data and collections of DocumentoViewModel and AnnotationViewModel. Each lookup is a trio:
 * a SelectList of options, a numeric id that must be at least 1, and a required display name.
 * Validation attributes draw their messages from the Messages resource by key. AlertaExperiencia
 * reads only DtAdmissao, FlActive, DtCienteVencExperiencia and the local clock, so it can be
 * called on any populated instance.
 */
using CORE.BackOffice.UI.ViewModels.Annotation;
using CORE.CrossCutting;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CORE.BackOffice.UI.ViewModels.Funcionario
{
    /// <summary>
    /// One document held in FuncionarioViewModel.Documentos: a required Nome plus the same audit
    /// fields and status flag as the other record models.
    /// </summary>
    public class DocumentoViewModel
    {

        [Display(Name = "Id")]
        public int IdDocumento { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Nome")]
        public string Nome { get; set; }

        [Display(Name = "Data de Criação")]
        public DateTime CreateDate { get; set; }

        [Display(Name = "Criado Por")]
        public int CreateUser { get; set; }

        [Display(Name = "Data de Modificação")]
        public DateTime? DateModified { get; set; }

        [Display(Name = "Modificado Por")]
        public int UserModified { get; set; }

        [Display(Name = "Status")]
        public bool FlActive { get; set; }
    }

    /// <summary>
    /// Mixes stored employee data with the SelectList option lists the view needs to draw its
    /// dropdowns. AlertaExperiencia is its only logic.
    /// </summary>
    public class FuncionarioViewModel
    {

        [Display(Name = "Id")]
        public int IdFuncionario { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Nome")]
        public string Nome { get; set; }

        /// <summary>
        /// Matricula and NomePai are optional, whereas NomeMae below is required.
        /// </summary>
        [Display(Name = "Matricula")]
        public string Matricula { get; set; }

        [Display(Name = "Nome Pai")]
        public string NomePai { get; set; }

        [Display(Name = "Nome Mãe")]
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        public string NomeMae { get; set; }

        /// <summary>
        /// As a non-nullable DateTime this property always holds a value (DateTime.MinValue if
        /// never set), so Required on the property value is met by any date. The same holds for
        /// DtAdmissao, DtEmissaoCPF and DtEmissaoCTPS.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Nascimento")]
        public DateTime DtNascimento { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Nacionalidade")]
        public string Nacionalidade { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Naturalidade")]
        public string Naturalidade { get; set; }

        /// <summary>
        /// AlertaExperiencia measures both of its day windows back from today against this date.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Data Admissão")]
        public DateTime DtAdmissao { get; set; }

        /// <summary>
        /// Read by AlertaExperiencia: only a value inside the current day suppresses the alert, so
        /// a value from an earlier day no longer does. It has no Display attribute, so MVC labels
        /// fall back to the property name.
        /// </summary>
        public DateTime? DtCienteVencExperiencia { get; set; }

        /// <summary>
        /// Optional, unlike DtAdmissao. AlertaExperiencia does not read this date; it checks
        /// FlActive instead.
        /// </summary>
        [Display(Name = "Data Demissão")]
        public DateTime? DtDemissao { get; set; }

        /// <summary>
        /// Cep through Cidade are all required, as are IdEstado and NomeEstado further down. The
        /// telephone, mobile and e-mail fields that follow are optional.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "CEP")]
        public string Cep { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Logradouro")]
        public string Logradouro { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Número")]
        public string Numero { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Bairro")]
        public string Bairro { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Cidade")]
        public string Cidade { get; set; }

        [Display(Name = "Nº Telefone")]
        public string NrTelefone { get; set; }

        [Display(Name = "Nº Celular")]
        public string NrCelular { get; set; }

        [Display(Name = "E-mail")]
        public string Email { get; set; }

        /// <summary>
        /// Among the identity documents, NrCPF with its issue date, NrRG, NrCTPS with its series,
        /// UF and issue date, and NrTituloEleitoral are required. PIS/PASEP, the reservist
        /// certificate and all CNH data are optional.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Nº CPF")]
        public string NrCPF { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Data Emissão")]
        public DateTime DtEmissaoCPF { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Nº RG")]
        public string NrRG { get; set; }

        [Display(Name = "Nº PIS/PASEP")]
        public string NrPisNrPasep { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Nº CTPS")]
        public string NrCTPS { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Serie CTPS")]
        public string SerieCTPS { get; set; }

        /// <summary>
        /// UfCTPS is free text, separate from the IdEstado and Estado dropdown further down.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "UF CTPS")]
        public string UfCTPS { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Data Emissão")]
        public DateTime DtEmissaoCTPS { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Nº Titulo de Eleitor")]
        public string NrTituloEleitoral { get; set; }

        [Display(Name = "Nº Certificado Reservista")]
        public string NrCertificadoReservista { get; set; }

        [Display(Name = "Nº CNH")]
        public string NrCNH { get; set; }

        [Display(Name = "Primeira Habilitação")]
        public DateTime? DtPrimeiraCNH { get; set; }

        [Display(Name = "Vencimento CNH")]
        public DateTime? DtVencimentoCNH { get; set; }

        /// <summary>
        /// Banco, Agencia and Conta are optional text, but the account type chosen through
        /// TipoConta further down is required.
        /// </summary>
        [Display(Name = "Banco")]
        public string Banco { get; set; }

        [Display(Name = "Agência")]
        public string Agencia { get; set; }

        [Display(Name = "Conta")]
        public string Conta { get; set; }

        /// <summary>
        /// Required and held as a string, so only presence is checked here; no numeric format or
        /// range applies.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Salario Base")]
        public string SalarioBase { get; set; }

        [Display(Name = "Data de Criação")]
        public DateTime CreateDate { get; set; }

        [Display(Name = "Criado Por")]
        public int CreateUser { get; set; }

        /// <summary>
        /// Nullable, while UserModified is a plain int whose only empty value is 0.
        /// </summary>
        [Display(Name = "Data de Modificação")]
        public DateTime? DateModified { get; set; }

        [Display(Name = "Modificado Por")]
        public int UserModified { get; set; }

        /// <summary>
        /// Must be true for AlertaExperiencia to report anything.
        /// </summary>
        [Display(Name = "Status")]
        public bool FlActive { get; set; }

        /// <summary>
        /// Not read by AlertaExperiencia, which looks only at the acknowledgement date.
        /// </summary>
        [Display(Name = "Venc Experiência Ciente Por")]
        public int UserCienteVencExperiencia { get; set; }

        /// <summary>
        /// This class declares no constructor or initialiser, so Documentos and Annotation stay
        /// null until a caller assigns them, and code iterating them must check for null.
        /// </summary>
        public ICollection<DocumentoViewModel> Documentos { get; set; }

        public ICollection<AnnotationViewModel> Annotation { get; set; }

        /// <summary>
        /// Each lookup comes as three members: a SelectList with the dropdown options, an Id
        /// holding the chosen value, and a Nome holding its text. The SelectList carries no
        /// validation, and nothing in this class fills it.
        /// </summary>
        [Display(Name = "Cargo")]
        public System.Web.Mvc.SelectList Cargo { get; set; }

        /// <summary>
        /// Range(1, 1e19) on an int amounts to "at least 1", since no int reaches the upper bound.
        /// An unselected dropdown that posts 0 fails with ReqCargo.
        /// </summary>
        [Range(1, 1e19, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Id Cargo")]
        public int IdCargo { get; set; }

        /// <summary>
        /// Required as well, so a post carrying only a valid IdCargo still fails unless the name
        /// text is also sent.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqCargo")]
        [Display(Name = "Cargo")]
        public string NomeCargo { get; set; }

        [Display(Name = "Loja")]
        public System.Web.Mvc.SelectList Loja { get; set; }

        /// <summary>
        /// Loja, Sexo, EstadoCivil, TipoConta and Estado follow the same trio pattern, and every
        /// one of their ids and names reports failures under ReqLoja.
        /// </summary>
        [Range(1, 1e19, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Id Loja")]
        public int IdLoja { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Loja")]
        public string NomeLoja { get; set; }

        [Display(Name = "Sexo")]
        public System.Web.Mvc.SelectList Sexo { get; set; }

        [Range(1, 1e19, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Id Sexo")]
        public int IdSexo { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Sexo")]
        public string NomeSexo { get; set; }

        [Display(Name = "Estado Civil")]
        public System.Web.Mvc.SelectList EstadoCivil { get; set; }

        [Range(1, 1e19, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Id Estado Civil")]
        public int IdEstadoCivil { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Estado Civil")]
        public string NomeEstadoCivil { get; set; }

        [Display(Name = "Tipo Conta")]
        public System.Web.Mvc.SelectList TipoConta { get; set; }

        [Range(1, 1e19, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Id Tipo Conta")]
        public int IdTipoConta { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Tipo Conta")]
        public string NomeTipoConta { get; set; }

        [Display(Name = "Estado")]
        public System.Web.Mvc.SelectList Estado { get; set; }

        [Range(1, 1e19, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Id Estado")]
        public int IdEstado { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Estado")]
        public string NomeEstado { get; set; }

        /// <summary>
        /// ExperienviaVencer has no name partner. IdExperienciaVencer uses Required instead of
        /// Range, and an int always satisfies Required, so 0 passes.
        /// </summary>
        [Display(Name = "Experiencia a vencer")]
        public System.Web.Mvc.SelectList ExperienviaVencer { get; set; }

        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ReqLoja")]
        [Display(Name = "Id Experiencia a vencer")]
        public int IdExperienciaVencer { get; set; }

        /// <summary>
        /// Returns true when the employee is active, the admission date lies 35 to 45 or 80 to 90
        /// days before today, and no acknowledgement falls within today. Otherwise it returns
        /// false.
        /// </summary>
        public bool AlertaExperiencia()
        {

            // Every window bound is a midnight from .Date. The 90-day window accepts admissions
            // from 90 through 80 days ago, and the 45-day window from 45 through 35 days ago, both
            // ends inclusive.
            DateTime DataMenor90Dias = DateTime.Now.AddDays(-90).Date;
            DateTime DataMaior90Dias = DateTime.Now.AddDays(-80).Date;

            DateTime DataMenor45Dias = DateTime.Now.AddDays(-45).Date;
            DateTime DataMaior45Dias = DateTime.Now.AddDays(-35).Date;

            // DataAtual and DataAmanha bracket today from 00:00 to 23:59. DataAmanha is tomorrow's
            // midnight minus one minute, so an acknowledgement stamped after 23:59:00 falls
            // outside it.
            DateTime DataAtual = DateTime.Now.Date;
            DateTime DataAmanha = DateTime.Now.AddDays(1).Date.AddMinutes(-1);

            // Example: an admission 40 days ago at 00:00 lies between today−45 and today−35, so
            // this test passes, while an admission 60 days ago fits neither window and the method
            // returns false. An admission 35 days ago at 10:00 is later than DataMaior45Dias,
            // which is midnight, and misses the window.
            if ((DtAdmissao <= DataMaior45Dias && DtAdmissao >= DataMenor45Dias) || (DtAdmissao <= DataMaior90Dias && DtAdmissao >= DataMenor90Dias))
            {
                if (FlActive == true)
                {
                    // With a null acknowledgement the lifted comparisons are both false, so the
                    // negated test is already true. An acknowledgement from yesterday also makes
                    // it true, so the alert returns on each day of the window until it is
                    // acknowledged that day.
                    if(!(DtCienteVencExperiencia <= DataAmanha && DtCienteVencExperiencia >= DataAtual) || DtCienteVencExperiencia == null)
                    {
                        return true;
                    }
                }
            }
            
            // Reached when the admission is outside both windows, the employee is inactive, or the
            // alert was acknowledged today.
            return false;
        }
    }
}
