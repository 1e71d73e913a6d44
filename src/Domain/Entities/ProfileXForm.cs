/*
 * Permission of one profile on one screen, with separate nullable flags for search, create, update
 * and delete. Profile and Form are filled from the repository's joins.
 */
namespace CORE.Domain.Entities
{
    public class ProfileXForm
    {
        public int IdProfileXForm { get; set; }
        public int IdProfile { get; set; }
        public int IdForm { get; set; }
        public bool? FlSearch { get; set; }
        public bool? FlCreate { get; set; }
        public bool? FlUpdate { get; set; }
        public bool? FlDelete { get; set; }
        public bool? FlActive { get; set; }
        public int CreateUser { get; set; }
        public Profile Profile { get; set; }
        public Form Form { get; set; }
    }
}
