/*
 * Screen of the system, with a description, an icon name and a nullable active flag.
 */
namespace CORE.Domain.Entities
{
    public class Form
    {
        public int IdForm { get; set; }
        public string Name { get; set; }
        public string Descricao { get; set; }
        public string Icon { get; set; }
        public bool? FlActive { get; set; }
    }
}
