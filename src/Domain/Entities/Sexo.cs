/*
 * Fixed two-item list, with Masculino as 1 and Feminino as 2, rebuilt on each call to Get.
 */
using System.Collections.Generic;
using System.Linq;

namespace CORE.Domain.Entities
{
    public class Sexo
    {
        public int IdSexo { get; set; }
        public string Nome { get; set; }

        public static List<Sexo> Get()
        {
            return "Masculino,Feminino".Split(',').Select((nome, i) => new Sexo { IdSexo = i + 1, Nome = nome }).ToList();
        }
    }
}
