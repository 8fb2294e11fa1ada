using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IPermissionSetDao : IBaseDataAccessObject<IPermissionSetDto>
    {
            /// <summary>
        /// Get permission set first by id.
        /// </summary>
        /// <param name="id">given id, permission set id</param>
        /// <returns>The first matching permission set.</returns>
        IPermissionSetSelectDto SelectFirst(int id);
        /// <summary>
        /// Gets the permission sets of the given permission group.
        /// </summary>
        /// <returns>A collection of permission sets.</returns>
        ICollection<IPermissionSetSelectDto> SelectForGroupId(int groupId);
        /// <summary>
        /// Gets the combined permission sets for the given user.
        /// </summary>
        /// <returns>A collection of permission sets.</returns>
        ICollection<IPermissionSetSelectDto> SelectForUser(int userId);
        /// <summary>
        /// Gets the permission sets, optionally filtered by id.
        /// </summary>
        /// <returns>A collection of permission sets.</returns>
        ICollection<IPermissionSetSelectDto> Select(int? id);
}
}
