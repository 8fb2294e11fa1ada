/*
 * Builds named parameter lists from change-tracking log DTOs and method arguments, then runs them
 * as stored procedures through the query helpers inherited from BaseDataAccessObject. Two read
 * paths share the ip_ChangeTrackingLogSelect procedure: one passes only an Id and keeps the first
 * row, the other passes a full set of filters and returns every row as a collection. Insert,
 * Update and Delete each call their own procedure. Insert writes the new key back into the DTO it
 * was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects {
    /// <summary>
    /// Data access object for change-tracking log rows, read into ChangeTrackingLogSelectDto and
    /// written from IChangeTrackingLogDto.
    /// </summary>
    public class ChangeTrackingLogDao : BaseDataAccessObject <IChangeTrackingLogDto, ChangeTrackingLogDto>, IChangeTrackingLogDao {
        public ChangeTrackingLogDao (IDataProxy dataProxy = null)
            : base (dataProxy) {
        }

        /// <summary>
        /// Sends only the Id parameter to the shared select procedure and returns the first mapped
        /// row through ExecuteFirst.
        /// </summary>
        public IChangeTrackingLogSelectDto SelectFirst (int id) {

            IList <IDataParameter > parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("Id", id));

            return this.ExecuteFirst <IChangeTrackingLogSelectDto, ChangeTrackingLogSelectDto>("ip_ChangeTrackingLogSelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// All six filters are non-nullable, so every call supplies a value for each one, including
        /// both ends of the creation date range.
        /// </summary>
        public ICollection <IChangeTrackingLogSelectDto> Select (int userId, int tableId, int recordId, int changeType, DateTime createdFromDate, DateTime createdToDate) {

            IList <IDataParameter > parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("UserId", userId));
            parameterList.Add(new DataParameter("TableId", tableId));
            parameterList.Add(new DataParameter("RecordId", recordId));
            parameterList.Add(new DataParameter("ChangeType", changeType));
            parameterList.Add(new DataParameter("CreatedFromDate", createdFromDate));
            parameterList.Add(new DataParameter("CreatedToDate", createdToDate));

            return this.Execute <IChangeTrackingLogSelectDto, ChangeTrackingLogSelectDto>("ip_ChangeTrackingLogSelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// RecordStatus and CreatedUserId are sent on insert, but no Id or modification fields are;
        /// the key comes back from the procedure instead.
        /// </summary>
        public override bool Insert (IChangeTrackingLogDto dto) {

            IList <IDataParameter > parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameterList.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            parameterList.Add(new DataParameter("TableId", dto.TableId));
            parameterList.Add(new DataParameter("RecordId", dto.RecordId));
            parameterList.Add(new DataParameter("ChangeType", dto.ChangeType));
            parameterList.Add(new DataParameter("OriginalRecordId", dto.OriginalRecordId));
            parameterList.Add(new DataParameter("NewRecordId", dto.NewRecordId));
            parameterList.Add(new DataParameter("OriginalValue", dto.OriginalValue));
            parameterList.Add(new DataParameter("NewValue", dto.NewValue));
            parameterList.Add(new DataParameter("SourceComputerName", dto.SourceComputerName));

            // The scalar from ip_ChangeTrackingLogInsert is stored as the DTO's Id. The method
            // then returns true whatever that value is, so callers must read dto.Id to learn the
            // new key.
            dto.Id = this.ExecuteScalar <int>("ip_ChangeTrackingLogInsert", parameterList, CommandType.StoredProcedure);
            return true;
        }

        /// <summary>
        /// Sends the Id with every writable column, including ModifiedDateTime taken from the DTO,
        /// and returns the result of ExecuteNonQuery.
        /// </summary>
        public override bool Update (IChangeTrackingLogDto dto) {

            IList <IDataParameter > parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("Id", dto.Id));
            parameterList.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameterList.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            parameterList.Add(new DataParameter("ModifiedDateTime", dto.ModifiedDateTime));
            parameterList.Add(new DataParameter("TableId", dto.TableId));
            parameterList.Add(new DataParameter("RecordId", dto.RecordId));
            parameterList.Add(new DataParameter("ChangeType", dto.ChangeType));
            parameterList.Add(new DataParameter("OriginalRecordId", dto.OriginalRecordId));
            parameterList.Add(new DataParameter("NewRecordId", dto.NewRecordId));
            parameterList.Add(new DataParameter("OriginalValue", dto.OriginalValue));
            parameterList.Add(new DataParameter("NewValue", dto.NewValue));
            parameterList.Add(new DataParameter("SourceComputerName", dto.SourceComputerName));

            return this.ExecuteNonQuery("ip_ChangeTrackingLogUpdate", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only dto.Id is used to delete; the DTO's other fields are ignored.
        /// </summary>
        public override bool Delete (IChangeTrackingLogDto dto) {

            IList <IDataParameter > parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("Id", dto.Id));

            return this.ExecuteNonQuery("ip_ChangeTrackingLogDelete", parameterList, CommandType.StoredProcedure);
        }

    }
}
