using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IUserDataManagementDao : IDataAccessObject
    {
            /// <summary>
        /// Gets a record from the database.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <returns>IUserDataManagementSelectDto</returns>
        IUserDataManagementSelectDto SelectCounts(int userId);
        /// <summary>
        /// Updates the group records of a user in the database.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="tableId">tableId</param>
        /// <param name="newUserId">NewUserId</param>
        /// <returns>bool</returns>
        bool UpdateGroups(int userId, int tableId, int newUserId);
        /// <summary>
        /// Deletes a record from the database
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="tableId">tableId</param>
        /// <returns>bool</returns>
        bool DeleteGroups(int userId, int tableId);
}
}
