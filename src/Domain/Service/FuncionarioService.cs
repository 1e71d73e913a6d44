using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Repositories;
using CORE.Domain.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Domain.Service
{
    public class FuncionarioService : ServiceBase<Funcionario>, IFuncionarioService
    {
        public FuncionarioService(IFuncionarioRepository repository) : base(repository) { }

        public override int Create(Funcionario funcionario)
        {
            // This runs on every save. An edit without UserCienteVencExperiencia clears the date,
            // and one that keeps it restamps it with the current time.
            RegistrarCiencia(funcionario);
            return base.Create(funcionario);
        }

        public override void Edit(Funcionario funcionario)
        {
            RegistrarCiencia(funcionario);
            base.Edit(funcionario);
        }

        /// <summary>
        /// Funcionários ativos entre 35 e 45 ou entre 80 e 90 dias da admissão, cujo vencimento ninguém deu ciente hoje.
        /// idCompany não filtra: nenhuma tabela guarda empresa (User.IdCompany é sempre 0), o sistema serve a uma só
        /// </summary>
        public List<Funcionario> PrazoDeExperienciaProximoDoVencimento(int idCompany)
        {
            // The windows compare whole days. Admitted 40 days ago falls in 35–45; 60 days ago
            // falls in neither.
            var hoje = DateTime.Now.Date;

            // The bounds are inclusive, but an admission time after midnight on the 35th or 80th
            // day back falls outside. A null acknowledgement date never equals today, so employees
            // who were never acknowledged are included.
            return Get(new Funcionario { FlActive = true }).Where(x =>
                ((x.DtAdmissao >= hoje.AddDays(-45) && x.DtAdmissao <= hoje.AddDays(-35)) ||
                 (x.DtAdmissao >= hoje.AddDays(-90) && x.DtAdmissao <= hoje.AddDays(-80))) &&
                x.DtCienteVencExperiencia?.Date != hoje).ToList();
        }

        /// <summary>
        /// Quem deu ciente do vencimento da experiência (UserCienteVencExperiencia) o deu agora
        /// </summary>
        private static void RegistrarCiencia(Funcionario funcionario)
        {
            // A null user clears the date, so the date is present only while the user is.
            funcionario.DtCienteVencExperiencia = funcionario.UserCienteVencExperiencia.HasValue ? DateTime.Now : (DateTime?)null;
        }
    }
}
