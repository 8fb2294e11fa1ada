using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IUserGroupDataLinkDao : IBaseDataAccessObject<IUserGroupDataLinkDto>
    {
        /// <summary>
        /// Get records from the database.
        /// </summary>
        /// <param name="userGroupId">UserGroupId</param>
        /// <returns>IUserGroupDataLinkSelectDto</returns>
        ICollection<IUserGroupDataLinkSelectDto> Select(int? userGroupId = null);
    }
}
