/*
 * System login account belonging to one profile and one company, with Profile filled by
 * UserRepository's join. Password is written on create, and on edit the stored value is kept when
 * Password is null.
 */
using System;

namespace CORE.Domain.Entities
{
    public class User
    {
        public int IdUser { get; set; }
        public int IdProfile { get; set; }
        public int IdCompany { get; set; }
        public string Name { get; set; }
        public string Login { get; set; }
        public string Email { get; set; }
        public string Document { get; set; }
        public DateTime? Birthday { get; set; }
        public string Phone { get; set; }
        public string Password { get; set; }
        public bool? FlActive { get; set; }
        public Profile Profile { get; set; }
    }
}
