/*
 * Employee repository on the funcionario table. Reads join in the position and store names, and
 * GetById also loads the employee's documents. Creating writes the shared data columns plus the
 * creator and acknowledgement fields. Editing writes the same data plus the modifier, and keeps
 * the stored acknowledgement user and date when the entity brings null.
 */
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Repositories;
using System.Linq;

namespace CORE.Infrastructure.Repositories
{
    public class FuncionarioRepository : RepositoryBase<Funcionario>, IFuncionarioRepository
    {
        /// <summary>
        /// Columns written by both insert and update. Each name must match a Funcionario property,
        /// because parameters are bound by property name.
        /// </summary>
        private const string Dados = "Nome,Matricula,NomePai,NomeMae,DtNascimento,Nacionalidade,Naturalidade,DtAdmissao,DtDemissao," +
            "Cep,Logradouro,Numero,Bairro,Cidade,NrTelefone,NrCelular,Email,NrCPF,DtEmissaoCPF,NrRG,NrPisNrPasep,NrCTPS,SerieCTPS," +
            "UfCTPS,DtEmissaoCTPS,NrTituloEleitoral,NrCertificadoReservista,NrCNH,DtPrimeiraCNH,DtVencimentoCNH,Banco,Agencia,Conta," +
            "SalarioBase,FlActive,IdCargo,IdLoja,IdSexo,IdEstadoCivil,IdTipoConta,IdEstado";

        public FuncionarioRepository(DBCore db)
            : base(db, "funcionario", "IdFuncionario",
                  Filter(new string[0], new[] { "Nome", "Matricula", "NrCPF" }),
                  (Dados + ",CreateUser,UserCienteVencExperiencia,DtCienteVencExperiencia").Split(','),
                  Dados.Split(',').Concat(new[] { "UserModified",
                      "UserCienteVencExperiencia = coalesce(@UserCienteVencExperiencia, UserCienteVencExperiencia)",
                      "DtCienteVencExperiencia = coalesce(@DtCienteVencExperiencia, DtCienteVencExperiencia)" }).ToArray())
        {
        }

        protected override string Select
        {
            get { return "select t.*, c.Nome as NomeCargo, l.Nome as NomeLoja from funcionario t left join cargo c on c.IdCargo = t.IdCargo left join loja l on l.IdLoja = t.IdLoja"; }
        }

        /// <summary>
        /// O funcionário com seus documentos
        /// </summary>
        public override Funcionario GetById(int id)
        {
            var funcionario = base.GetById(id);
            if (funcionario != null)
                funcionario.Documentos = new DocumentoRepository(_db).Get(new Documento { IdFuncionario = id });
            return funcionario;
        }
    }
}
