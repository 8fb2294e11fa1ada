using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data Access Object class for UserDataManagement.
    /// </summary>
    public class UserDataManagementDao : BaseDataAccessObject, IUserDataManagementDao
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy">the appropriate DataProxy</param>
        public UserDataManagementDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Gets a record from the database.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <returns>IUserDataManagementSelectDto</returns>
        public IUserDataManagementSelectDto SelectCounts(int userId)
        {
            // Parameter names must match the stored procedure's parameter names, since the call
            // passes them by name rather than by position.
            var parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("UserId", userId, ParameterDirection.Input));

            // ExecuteFirst maps only the first row the procedure returns into the concrete select
            // DTO, so any further rows are ignored.
            return ExecuteFirst<IUserDataManagementSelectDto, UserDataManagementSelectDto>("ap_UserDataManagementSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the group records of a user in the database.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="tableId">tableId</param>
        /// <param name="newUserId">NewUserId</param>
        /// <returns>bool</returns>
        public bool UpdateGroups(int userId, int tableId, int newUserId)
        {
            // The user's group records are moved to newUserId; tableId narrows the change to the
            // records of one table.
            var parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("UserId", userId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", tableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("NewUserId", newUserId, ParameterDirection.Input));

            // The result is what ExecuteNonQuery reports for the procedure call; this method adds
            // no check of its own on how many rows changed.
            return ExecuteNonQuery("ap_UserDataManagementGroupUpdate", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Deletes a record from the database
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="tableId">tableId</param>
        /// <returns>bool</returns>
        public bool DeleteGroups(int userId, int tableId)
        {
            // Removes the user's group records for the given table; the same UserId and TableId
            // pair as UpdateGroups identifies which records are affected.
            var parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("UserId", userId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", tableId, ParameterDirection.Input));

            return ExecuteNonQuery("ap_UserDataManagementGroupDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion
        
    }
}
