/*
 * Employee record holding personal, document, address, bank and pay data, plus the ids of the
 * linked position, store, sex, marital status, account type and state. NomeCargo and NomeLoja are
 * filled by the repository's joins. The other Nome* properties look up the fixed in-memory lists
 * on every read and give null when no item matches, for example an id of 0. The acknowledgement of
 * the probation deadline is kept as a user id and a date, and FuncionarioRepository fills
 * Documentos in GetById but not in Get.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Domain.Entities
{
    public class Funcionario
    {
        public int IdFuncionario { get; set; }
        public string Nome { get; set; }
        public string Matricula { get; set; }
        public string NomePai { get; set; }
        public string NomeMae { get; set; }
        public DateTime DtNascimento { get; set; }
        public string Nacionalidade { get; set; }
        public string Naturalidade { get; set; }
        public DateTime DtAdmissao { get; set; }
        public DateTime? DtDemissao { get; set; }
        public string Cep { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string NrTelefone { get; set; }
        public string NrCelular { get; set; }
        public string Email { get; set; }
        public string NrCPF { get; set; }
        public DateTime DtEmissaoCPF { get; set; }
        public string NrRG { get; set; }
        public string NrPisNrPasep { get; set; }
        public string NrCTPS { get; set; }
        public string SerieCTPS { get; set; }
        public string UfCTPS { get; set; }
        public DateTime DtEmissaoCTPS { get; set; }
        public string NrTituloEleitoral { get; set; }
        public string NrCertificadoReservista { get; set; }
        public string NrCNH { get; set; }
        public DateTime? DtPrimeiraCNH { get; set; }
        public DateTime? DtVencimentoCNH { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string Conta { get; set; }
        /// <summary>
        /// Decimal form values reach this through the DecimalModelBinder registered in Global.asax.
        /// </summary>
        public decimal SalarioBase { get; set; }
        public bool? FlActive { get; set; }
        public int CreateUser { get; set; }
        public int? UserModified { get; set; }

        public int IdCargo { get; set; }
        public string NomeCargo { get; set; }
        public Cargo Cargo { get; set; }
        public int IdLoja { get; set; }
        public string NomeLoja { get; set; }
        public Loja Loja { get; set; }
        public int IdSexo { get; set; }
        /// <summary>
        /// Builds the whole Sexo list on every read, so an IdSexo of 0 or above 2 gives null.
        /// </summary>
        public string NomeSexo => Sexo.Get().FirstOrDefault(x => x.IdSexo == IdSexo)?.Nome;
        public int IdEstadoCivil { get; set; }
        public string NomeEstadoCivil => EstadoCivil.Get().FirstOrDefault(x => x.IdEstadoCivil == IdEstadoCivil)?.Nome;
        public int IdTipoConta { get; set; }
        public string NomeTipoConta => TipoConta.Get().FirstOrDefault(x => x.IdTipoConta == IdTipoConta)?.Nome;
        public int IdEstado { get; set; }
        /// <summary>
        /// Estado ids run from 1 to 27 in list order, so an IdEstado of 25 gives São Paulo.
        /// </summary>
        public string NomeEstado => Estado.Get().FirstOrDefault(x => x.IdEstado == IdEstado)?.Nome;

        /// <summary>
        /// Quem ficou ciente do vencimento da experiência, e quando
        /// </summary>
        public int? UserCienteVencExperiencia { get; set; }
        /// <summary>
        /// Navigation to the user behind UserCienteVencExperiencia. RepositoryBase's parameter
        /// builder skips it because it is neither a value type nor a string.
        /// </summary>
        public User USERCienteVencExperiencia { get; set; }
        public DateTime? DtCienteVencExperiencia { get; set; }

        /// <summary>
        /// Not a column, so it is left out of insert and update parameters. It is loaded by
        /// FuncionarioRepository.GetById.
        /// </summary>
        public ICollection<Documento> Documentos { get; set; }
    }
}
