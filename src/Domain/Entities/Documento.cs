/*
 * File attached to an employee through IdFuncionario, with its name, stored path and extension.
 */
namespace CORE.Domain.Entities
{
    public class Documento
    {
        public int IdDocumento { get; set; }
        public int IdFuncionario { get; set; }
        public string Nome { get; set; }
        public string Caminho { get; set; }
        public string Extensao { get; set; }
        public int CreateUser { get; set; }
    }
}
