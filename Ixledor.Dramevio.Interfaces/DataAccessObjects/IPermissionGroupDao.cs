using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IPermissionGroupDao : IBaseDataAccessObject<IPermissionGroupDto>
    {
            /// <summary>
        /// Get select permission group by id.
        /// </summary>
        /// <param name="id">given id</param>
        /// <returns>The first matching permission group.</returns>
        IPermissionGroupSelectDto SelectFirst(int id);
        /// <summary>
        /// Exchange group with other.
        /// </summary>
        /// <returns>exchange is executed successful/failed.</returns>
        bool ExchangeGroup(int originalGroupId, int? newGroupId);
        /// <summary>
        /// Get records num applied permissions by given permission group.
        /// </summary>
        /// <returns>records num integer.</returns>
        int PermissionGroupAppliedSelect(int permissionGroupId);
        /// <summary>
        /// Gets the permission groups, optionally filtered by id.
        /// </summary>
        /// <returns>A collection of permission groups.</returns>
        ICollection<IPermissionGroupSelectDto> Select(int? id);
}
}
