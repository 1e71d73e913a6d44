/*
 * Fixed list of Brazilian states, built in memory and numbered from 1 in list order.
 */
using System.Collections.Generic;
using System.Linq;

namespace CORE.Domain.Entities
{
    public class Estado
    {
        public int IdEstado { get; set; }
        public string Nome { get; set; }

        public static List<Estado> Get()
        {
            // Ids follow position: Acre is 1, Alagoas is 2 and so on up to 27, so reordering the
            // string changes what stored IdEstado values mean.
            return "Acre,Alagoas,Amapá,Amazonas,Bahia,Ceará,Distrito Federal,Espírito Santo,Goiás,Maranhão,Mato Grosso,Mato Grosso do Sul,Minas Gerais,Pará,Paraíba,Paraná,Pernambuco,Piauí,Rio de Janeiro,Rio Grande do Norte,Rio Grande do Sul,Rondônia,Roraima,Santa Catarina,São Paulo,Sergipe,Tocantins".Split(',').Select((nome, i) => new Estado { IdEstado = i + 1, Nome = nome }).ToList();
        }
    }
}
