/*
 * User repository on the users table. Every read joins in the profile and attaches it to the user,
 * and filters take IdProfile plus partial Name, Login, Email and Document. Editing leaves the
 * password unchanged when the entity's Password is null.
 */
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Repositories;
using Dapper;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Infrastructure.Repositories
{
    public class UserRepository : RepositoryBase<User>, IUserRepository
    {
        public UserRepository(DBCore db)
            : base(db, "users", "IdUser",
                  Filter(new[] { "IdProfile" }, new[] { "Name", "Login", "Email", "Document" }),
                  new[] { "IdProfile", "Name", "Login", "Email", "Document", "Birthday", "Phone", "Password", "FlActive" },
                  new[] { "IdProfile", "Name", "Login", "Email", "Document", "Birthday", "Phone", "FlActive", "Password = coalesce(@Password, Password)" })
        {
        }

        protected override string Select
        {
            get { return "select t.*, 0 as split, p.* from users t join profile p on p.IdProfile = t.IdProfile"; }
        }

        protected override List<User> Query(string sql, object param)
        {
            // Dapper splits each row at the split column: the columns before it fill User and the
            // rest fill Profile.
            return Run(c => c.Query<User, Profile, User>(sql, (user, profile) => { user.Profile = profile; return user; }, param, splitOn: "split").ToList());
        }

        public User GetBy(string column, string value)
        {
            return Query(Select + " where t." + column + " = @value", new { value }).FirstOrDefault();
        }

        public void UpdatePassword(int idUser, string password)
        {
            // Writes the password exactly as given, without the coalesce that Edit uses.
            Run(c => c.Execute("update users set Password = @password where IdUser = @idUser", new { idUser, password }));
        }
    }
}
