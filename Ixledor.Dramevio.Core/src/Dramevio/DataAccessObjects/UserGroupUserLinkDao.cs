/*
 * Maintains memberships of users in user groups, each with leader and primary flags and an end
 * date. Select filters by group, by user, or by both, while Insert, Update and Delete each send
 * their values to a stored procedure. Insert writes the returned identifier onto the DTO, and
 * Update and Delete rely on that identifier to find the row. Unlike the other group classes, the
 * constructor has no default value for dataProxy, so a caller must always supply one.
 */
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
    /// Data Access Object class for UserGroupUserLink.
    /// </summary>
    public class UserGroupUserLinkDao : BaseDataAccessObject<IUserGroupUserLinkDto, UserGroupUserLinkDto>, IUserGroupUserLinkDao
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy">the appropriate DataProxy</param>
        public UserGroupUserLinkDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get records from the database.
        /// </summary>
        /// <param name="userGroupId">UserGroupId</param>
        /// <param name="userId">UserId</param>
        /// <returns>IUserGroupUserLinkSelectDto</returns>
        public ICollection<IUserGroupUserLinkSelectDto> Select(int? userGroupId = null, int? userId = null)
        {
            // Either filter may be null; both parameters are always sent, carrying no value when
            // null, so one call can list a group's members, a user's groups, or a single
            // membership.
            var parameters = new List<IDataParameter>
                             {
                                 new DataParameter("UserGroupId", userGroupId, ParameterDirection.Input),
                                 new DataParameter("UserId", userId, ParameterDirection.Input)
                             };

            // Rows are built as UserGroupUserLinkSelectDto and returned as a collection of the
            // interface type.
            return Execute<IUserGroupUserLinkSelectDto, UserGroupUserLinkSelectDto>("ip_UserGroupUserLinkSelect", parameters, CommandType.StoredProcedure);
        }
        
        /// <summary>
        /// Inserts a record in the database.
        /// </summary>
        /// <param name="dto">IUserGroupUserLinkDto</param>
        /// <returns>bool</returns>
        public override bool Insert(IUserGroupUserLinkDto dto)
        {
            // The membership is defined by group and user, plus the IsLeader, EndDate and
            // IsPrimary settings; Id and RecordStatus are not sent.
            var parameters = new List<IDataParameter>
			                 {
			                     new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input), 
			                     new DataParameter("UserGroupId", dto.UserGroupId, ParameterDirection.Input), 
			                     new DataParameter("UserId", dto.UserId, ParameterDirection.Input), 
			                     new DataParameter("IsLeader", dto.IsLeader, ParameterDirection.Input),
                                 new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
			                     new DataParameter("IsPrimary", dto.IsPrimary, ParameterDirection.Input)
			                 };
            // The procedure's scalar result replaces dto.Id on the caller's object.
            dto.Id = ExecuteScalar<int>("ip_UserGroupUserLinkInsert", parameters, CommandType.StoredProcedure);
            // A positive identifier counts as success; zero or less gives false.
            return dto.Id > 0;
        }
        /// <summary>
        /// Partially updates a record in the database.
        /// </summary>
        /// <param name="dto">IUserGroupUserLinkDto</param>
        /// <returns>bool</returns>
        public override bool Update(IUserGroupUserLinkDto dto)
        {
            // Id picks the row; RecordStatus, ModifiedUserId and the three membership settings are
            // sent, while UserGroupId and UserId are not, so moving a membership to another group
            // or user is not possible here.
            var parameters = new List<IDataParameter>
			                 {
			                     new DataParameter("Id", dto.Id, ParameterDirection.Input), 
			                     new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input), 
			                     new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
			                     new DataParameter("IsLeader", dto.IsLeader, ParameterDirection.Input),
                                 new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
			                     new DataParameter("IsPrimary", dto.IsPrimary, ParameterDirection.Input)
			                 };
            // Returns the ExecuteNonQuery result unchanged.
            return ExecuteNonQuery("ip_UserGroupUserLinkUpdate", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Deletes a record from the database.
        /// </summary>
        /// <param name="dto">IUserGroupUserLinkDto</param>
        /// <returns>bool</returns>
        public override bool Delete(IUserGroupUserLinkDto dto)
        {
            // Only Id is needed to remove a membership.
            var parameters = new List<IDataParameter>
			                 {
			                     new DataParameter("Id", dto.Id, ParameterDirection.Input)
			                 };
            // Returns the ExecuteNonQuery result for the delete procedure.
            return ExecuteNonQuery("ip_UserGroupUserLinkDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion

    }
}
