/*
 * Keeps a per-user history of records opened in each table. Insert passes the creator, record and
 * table to a stored procedure together with the fixed MaxRecords value. Select lists the stored
 * history for a user and table, and GetLastUpdatedDateTime reads only the creation time of the row
 * returned by a separate procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data Access Object class for UserRecordHistory.
    /// </summary>
    public class UserRecordHistoryDao : BaseDataAccessObject<IUserRecordHistoryDto, UserRecordHistoryDto>, IUserRecordHistoryDao
    {
        #region Public Properties

        /// <summary>
        /// Maximum number of records.
        /// </summary>
        public int MaxRecords
        {
            // The value is fixed and is sent with every insert as the MaxRecords parameter.
            get { return 36; }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Get records from the database by userId and tableId.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="tableId">TableId</param>
        /// <returns>IUserRecordHistorySelectDto</returns>
        public ICollection<IUserRecordHistorySelectDto> Select(int? userId, int? tableId)
        {
            // Both filters are nullable and always sent; a null one carries no value and its
            // meaning is left to the procedure.
            var parameters = new List<IDataParameter>
                             {
                                 new DataParameter("UserId", userId, ParameterDirection.Input),
                                 new DataParameter("TableId", tableId, ParameterDirection.Input)
                             };

            // Rows are built as UserRecordHistorySelectDto and returned through the interface
            // type.
            return Execute<IUserRecordHistorySelectDto, UserRecordHistorySelectDto>("ip_UserRecordHistorySelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Gets the last record date.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="tableId">TableId</param>
        /// <returns>DateTime?</returns>
        public DateTime? GetLastUpdatedDateTime(int userId, int tableId)
        {
            // Unlike Select, both identifiers are required here.
            var parameters = new List<IDataParameter>
                             {
                                 new DataParameter("UserId", userId, ParameterDirection.Input),
                                 new DataParameter("TableId", tableId, ParameterDirection.Input)
                             };

            // The null-conditional operator makes the method return null instead of throwing when
            // ExecuteFirst yields no DTO; otherwise only CreatedDateTime is taken from it.
            return ExecuteFirst<IUserRecordHistoryDto, UserRecordHistoryDto>("ip_UserRecordHistoryLastUpdatedSelect", parameters, CommandType.StoredProcedure)?.CreatedDateTime;
        }
        /// <summary>
        /// Inserts a record in the database.
        /// </summary>
        /// <param name="dto">IUserRecordHistoryDto</param>
        /// <returns>bool</returns>
        public override bool Insert(IUserRecordHistoryDto dto)
        {
            // MaxRecords comes from the property above, not from the DTO, so every insert sends
            // the same value.
            var parameters = new List<IDataParameter>
			                 {
			                     new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input), 
			                     new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input), 
			                     new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
			                     new DataParameter("MaxRecords", MaxRecords, ParameterDirection.Input)
			                 };
            // The identifier of the new row is not read back; the method returns the
            // ExecuteNonQuery result.
            return ExecuteNonQuery("ip_UserRecordHistoryInsert", parameters, CommandType.StoredProcedure);
        }
        #endregion
    }
}
