using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IUserGroupUserLinkManager : IBaseBusinessObjectManager<IUserGroupUserLink>
    {
            /// <summary>
        /// Check whether the new IUserGroupUserLink is a duplicate before you inert it
        /// </summary>
        bool IsDuplicate(IUserGroupUserLink item);
        /// <summary>
        /// Returns the first match in Items, or null when there is none.
        /// </summary>
        IUserGroupUserLink GetUserLinkByGroupAndUserId(int userGroupId, int userId);
        /// <summary>
        /// With isLeader false all of the user's links of this type are returned; with true, only
        /// those where the user is leader.
        /// </summary>
        IEnumerable<IUserGroupUserLink> GetUserLinksByRecordTypeAndUser(UserGroupRecordType recordType, int userId, bool isLeader = false);
        ICollection<IUserGroupUserLink> Select(int? userGroupId = default(int?), int? userId = default(int?));
    }
}
