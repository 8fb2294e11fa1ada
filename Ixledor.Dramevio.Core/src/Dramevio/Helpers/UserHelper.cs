using System.Collections.Generic;
using System.Linq;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Helpers
{
    public static class UserHelper
    {
        /// <summary>
        /// An explicit AccessUserGroupId above zero wins. Otherwise, when selectMandatory is set, a
        /// single access group is returned. In every other case the result is null.
        /// </summary>
        public static int? GetSingleOrDefaultAccessGroupId(IUser user, bool selectMandatory)
        {
            if (user.AccessUserGroupId > 0)
            {
                return user.AccessUserGroupId;
            }

            // Throws when UserAccessGroupIds is null.
            if (selectMandatory && user.UserAccessGroupIds.Count() == 1)
            {
                return user.UserAccessGroupIds.First();
            }

            return null;
        }

        /// <summary>
        /// Sorts list of users by their first names alphabetically
        /// </summary>
        /// <param name="users">List of the users to sort</param>
        /// <returns>First names sorted list of users</returns>
        public static IList<IUser> OrderByFirstName(IEnumerable<IUser> users)
        {
            return users.OrderBy(obj => obj.FirstName).ToList();
        }
    }
}
