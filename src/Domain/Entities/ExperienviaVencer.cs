/*
 * Two fixed acknowledgement options for the end of a probation period, numbered 1 for the 45-day
 * notice and 2 for the 90-day notice. The list is rebuilt on every call to Get.
 */
using System.Collections.Generic;
using System.Linq;

namespace CORE.Domain.Entities
{
    public class ExperienviaVencer
    {
        public int IdExperienviaVencer { get; set; }
        public string Nome { get; set; }

        public static List<ExperienviaVencer> Get()
        {
            return "Ciente do vencimento de 45 dias,Ciente do vencimento de 90 dias".Split(',').Select((nome, i) => new ExperienviaVencer { IdExperienviaVencer = i + 1, Nome = nome }).ToList();
        }
    }
}
