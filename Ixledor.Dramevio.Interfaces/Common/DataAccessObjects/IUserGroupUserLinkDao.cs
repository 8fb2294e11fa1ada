using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IUserGroupUserLinkDao : IBaseDataAccessObject<IUserGroupUserLinkDto>
    {
        /// <summary>
        /// Get records from the database.
        /// </summary>
        /// <param name="userGroupId">UserGroupId</param>
        /// <param name="userId">UserId</param>
        /// <returns>IUserGroupUserLinkSelectDto</returns>
        ICollection<IUserGroupUserLinkSelectDto> Select(int? userGroupId = null, int? userId = null);
    }
}
