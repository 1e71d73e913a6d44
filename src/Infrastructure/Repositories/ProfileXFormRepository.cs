/*
 * Repository for profile-to-screen permissions. Reads join profile and form and split each row
 * into three objects, and the filter checks IdProfile and IdForm only when they are above 0.
 */
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Repositories;
using Dapper;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Infrastructure.Repositories
{
    public class ProfileXFormRepository : RepositoryBase<ProfileXForm>, IProfileXFormRepository
    {
        public ProfileXFormRepository(DBCore db)
            : base(db, "profilexform", "IdProfileXForm",
                  Filter(new[] { "IdProfile", "IdForm" }, new string[0]),
                  new[] { "IdProfile", "IdForm", "FlSearch", "FlCreate", "FlUpdate", "FlDelete", "FlActive", "CreateUser" },
                  new[] { "IdProfile", "IdForm", "FlSearch", "FlCreate", "FlUpdate", "FlDelete", "FlActive" })
        {
        }

        protected override string Select
        {
            // Each '0 as split' column marks where Dapper's splitOn starts the Profile part and
            // then the Form part. The inner joins drop any permission without a matching profile
            // or form row.
            get { return "select t.*, 0 as split, p.*, 0 as split, f.* from profilexform t join profile p on p.IdProfile = t.IdProfile join form f on f.IdForm = t.IdForm"; }
        }

        protected override List<ProfileXForm> Query(string sql, object param)
        {
            return Run(c => c.Query<ProfileXForm, Profile, Form, ProfileXForm>(sql, (profileXForm, profile, form) =>
            {
                profileXForm.Profile = profile;
                profileXForm.Form = form;
                return profileXForm;
            }, param, splitOn: "split").ToList());
        }
    }
}
