using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IUserGroupDao : IBaseDataAccessObject<IUserGroupDto>
    {
            /// <summary>
        /// Get first record from the database.
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>IUserGroupSelectDto</returns>
        IUserGroupSelectDto SelectFirst(int id);
        /// <summary>
        /// Get records from the database.
        /// </summary>
        /// <param name="recordType">RecordType</param>
        /// <returns>IUserGroupSelectDto</returns>
        ICollection<IUserGroupSelectDto> Select(byte? recordType = null);
    }
}
