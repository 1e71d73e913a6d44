/*
 * Fixed bank account types numbered from 1: current is 1, savings is 2 and salary is 3.
 * Funcionario.NomeTipoConta looks the name up here.
 */
using System.Collections.Generic;
using System.Linq;

namespace CORE.Domain.Entities
{
    public class TipoConta
    {
        public int IdTipoConta { get; set; }
        public string Nome { get; set; }

        public static List<TipoConta> Get()
        {
            return "Conta corrente,Conta poupança,Conta salário".Split(',').Select((nome, i) => new TipoConta { IdTipoConta = i + 1, Nome = nome }).ToList();
        }
    }
}
