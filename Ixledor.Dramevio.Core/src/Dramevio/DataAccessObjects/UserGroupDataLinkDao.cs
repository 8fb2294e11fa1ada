/*
 * Maintains rows that tie a user group to one record in a given table, identified by TableId and
 * RecordId. Select lists the links for a group, Insert writes a new link and copies the returned
 * identifier onto the DTO, and Update and Delete find the row by dto.Id. Each method builds its
 * parameter list in order and hands it to the matching stored procedure.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data Access Object class for UserGroupDataLink.
    /// </summary>
    public class UserGroupDataLinkDao : BaseDataAccessObject<IUserGroupDataLinkDto, UserGroupDataLinkDto>, IUserGroupDataLinkDao
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy">the appropriate DataProxy</param>
        public UserGroupDataLinkDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get records from the database.
        /// </summary>
        /// <param name="userGroupId">UserGroupId</param>
        /// <returns>IUserGroupDataLinkSelectDto</returns>
        public ICollection<IUserGroupDataLinkSelectDto> Select(int? userGroupId = null)
        {
            // A single filter is sent; when userGroupId is null the parameter carries no value and
            // the procedure decides what is returned.
            var parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("UserGroupId", userGroupId, ParameterDirection.Input));
            // Rows are built as UserGroupDataLinkSelectDto and returned through the interface
            // type.
            return Execute<IUserGroupDataLinkSelectDto, UserGroupDataLinkSelectDto>("ip_UserGroupDataLinkSelect", parameters, CommandType.StoredProcedure);
        }
        
        /// <summary>
        /// Inserts a record in the database.
        /// </summary>
        /// <param name="dto">IUserGroupDataLinkDto</param>
        /// <returns>bool</returns>
        public override bool Insert(IUserGroupDataLinkDto dto)
        {
            // The new link is described by its creator, its group, and the table and record it
            // points to.
            var parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("UserGroupId", dto.UserGroupId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            // The identifier returned by the procedure is stored on dto.Id so the caller can read
            // the new key from the same object.
            dto.Id = ExecuteScalar<int>("ip_UserGroupDataLinkInsert", parameters, CommandType.StoredProcedure);
            // The result is true whatever identifier came back; the value of dto.Id is not tested
            // here.
            return true;
        }
        /// <summary>
        /// Partially updates a record in the database.
        /// </summary>
        /// <param name="dto">IUserGroupDataLinkDto</param>
        /// <returns>bool</returns>
        public override bool Update(IUserGroupDataLinkDto dto)
        {
            // Only Id, RecordStatus and ModifiedUserId are sent, so the group, table and record of
            // a link are not changed by this method.
            var parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            
            // Returns the ExecuteNonQuery result unchanged.
            return ExecuteNonQuery("ip_UserGroupDataLinkUpdate", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Deletes a record from the database.
        /// </summary>
        /// <param name="dto">IUserGroupDataLinkDto</param>
        /// <returns>bool</returns>
        public override bool Delete(IUserGroupDataLinkDto dto)
        {
			// The link to remove is chosen by dto.Id alone.
			var parameters = new List<IDataParameter>();
			parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            // Returns the ExecuteNonQuery result for the delete procedure.
            return ExecuteNonQuery("ip_UserGroupDataLinkDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion

    }
}
