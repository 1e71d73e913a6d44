/*
 * Fixed list of marital statuses, numbered from 1 in string order, so Solteiro(a) is 1 and União
 * estável is 5.
 */
using System.Collections.Generic;
using System.Linq;

namespace CORE.Domain.Entities
{
    public class EstadoCivil
    {
        public int IdEstadoCivil { get; set; }
        public string Nome { get; set; }

        public static List<EstadoCivil> Get()
        {
            return "Solteiro(a),Casado(a),Divorciado(a),Viúvo(a),União estável".Split(',').Select((nome, i) => new EstadoCivil { IdEstadoCivil = i + 1, Nome = nome }).ToList();
        }
    }
}
