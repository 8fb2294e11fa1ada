/*
 * Reads and maintains user group rows through stored procedures, each built from a list of named
 * input parameters. Both read methods call the same select procedure: one sends only Id and
 * returns the first row, the other sends only RecordType and returns every row. Insert stores the
 * new identifier on the passed DTO, while Update and Delete locate the row by dto.Id, so those two
 * need a DTO that already carries its key.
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
    /// Data Access Object class for UserGroup.
    /// </summary>
    public class UserGroupDao : BaseDataAccessObject<IUserGroupDto, UserGroupDto>, IUserGroupDao
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy">the appropriate DataProxy</param>
        public UserGroupDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Get first record from the database.
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>IUserGroupSelectDto</returns>
        public IUserGroupSelectDto SelectFirst(int id)
        {
            // Only Id is sent; RecordType is left out, unlike in Select, even though both call the
            // same procedure.
            var parameters = new List<IDataParameter>
                             {
                                 new DataParameter("Id", id, ParameterDirection.Input)
                             };

            // The concrete UserGroupSelectDto is the type built from the result, and callers see
            // it as IUserGroupSelectDto.
            return ExecuteFirst<IUserGroupSelectDto, UserGroupSelectDto>("ip_UserGroupSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Get records from the database.
        /// </summary>
        /// <param name="recordType">RecordType</param>
        /// <returns>IUserGroupSelectDto</returns>
        public ICollection<IUserGroupSelectDto> Select(byte? recordType = null)
        {
            // A null recordType is passed through as the parameter value, so the default call
            // sends RecordType with no value and the procedure decides what that filter means.
            var parameters = new List<IDataParameter>
                             {
                                 new DataParameter("RecordType", recordType, ParameterDirection.Input)
                             };

            // Every matching row is returned as a collection instead of the first row only.
            return Execute<IUserGroupSelectDto, UserGroupSelectDto>("ip_UserGroupSelect", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Inserts a record in the database.
        /// </summary>
        /// <param name="dto">IUserGroupDto</param>
        /// <returns>bool</returns>
        public override bool Insert(IUserGroupDto dto)
        {
            // CreatedUserId, Name, RecordType, Description and Reference make up the new row; Id
            // and RecordStatus are not sent, so their values on the DTO do not reach the
            // procedure.
            var parameters = new List<IDataParameter>
                             {
                                 new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                                 new DataParameter("Name", dto.Name, ParameterDirection.Input),
                                 new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input),
                                 new DataParameter("Description", dto.Description, ParameterDirection.Input),
                                 new DataParameter("Reference", dto.Reference, ParameterDirection.Input)
                             };
            // The scalar result overwrites dto.Id, leaving the caller's DTO holding the identifier
            // the procedure returned.
            dto.Id = ExecuteScalar<int>("ip_UserGroupInsert", parameters, CommandType.StoredProcedure);
            // Returns true only when that identifier is greater than zero.
            return dto.Id > 0;
        }
        /// <summary>
        /// Partially updates a record in the database.
        /// </summary>
        /// <param name="dto">IUserGroupDto</param>
        /// <returns>bool</returns>
        public override bool Update(IUserGroupDto dto)
        {
            // Only these six values are sent, which is what makes the update partial: RecordType
            // and CreatedUserId are not passed, so changing them on the DTO has no effect here.
            var parameters = new List<IDataParameter>
                             {
                                 new DataParameter("Id", dto.Id, ParameterDirection.Input), 
                                 new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input), 
                                 new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                                 new DataParameter("Name", dto.Name, ParameterDirection.Input),
                                 new DataParameter("Description", dto.Description, ParameterDirection.Input),
                                 new DataParameter("Reference", dto.Reference, ParameterDirection.Input)
                             };
            // The bool comes straight from ExecuteNonQuery; this method adds no check of its own.
            return ExecuteNonQuery("ip_UserGroupUpdate", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Deletes a record from the database.
        /// </summary>
        /// <param name="dto">IUserGroupDto</param>
        /// <returns>bool</returns>
        public override bool Delete(IUserGroupDto dto)
        {
            // The row is chosen by dto.Id alone, so the other DTO fields do not matter for a
            // delete.
            var parameters = new List<IDataParameter>
                             {
                                 new DataParameter("Id", dto.Id, ParameterDirection.Input), 
                             };
            // Returns whatever ExecuteNonQuery reports for the delete procedure.
            return ExecuteNonQuery("ip_UserGroupDelete", parameters, CommandType.StoredProcedure);
        }
        #endregion
    }
}
