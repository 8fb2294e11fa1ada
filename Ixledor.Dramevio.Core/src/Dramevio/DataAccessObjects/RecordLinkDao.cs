/*
 * Reads and writes links between two records through ip_RecordLink stored procedures run by the
 * inherited execute helpers. Each link has a linked side and a target side, each a table id and a
 * record id, plus a record type. Every method builds a list of named input parameters and passes
 * it with a procedure name. The select procedure serves both single-row and filtered reads, and
 * the delete procedure serves both single deletes and deletes by an id list string. Insert stores
 * the new key on the DTO, and BulkUpdate sends a job id list string to a separate procedure in one
 * call.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class RecordLinkDao : BaseDataAccessObject<IRecordLinkDto, RecordLinkDto>, IRecordLinkDao
    {
        public RecordLinkDao(IDataProxy dataProxy) : base(dataProxy) { }

        /// <summary>
        /// Looks up one link by Id alone and returns the first row the select procedure yields.
        /// </summary>
        public IRecordLinkSelectDto SelectFirst(int id)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };
            return this.ExecuteFirst<IRecordLinkSelectDto, RecordLinkSelectDto>(
                "ip_RecordLinkSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// All three filters are nullable and are always sent, whether null or not. What a null
        /// filter means is left to ip_RecordLinkSelect.
        /// </summary>
        public ICollection<IRecordLinkSelectDto> Select(byte? recordType, int? targetTableId, int? targetRecordId)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("RecordType", recordType, ParameterDirection.Input),
                new DataParameter("TargetTableId", targetTableId, ParameterDirection.Input),
                new DataParameter("TargetRecordId", targetRecordId, ParameterDirection.Input)
            };
            return this.Execute<IRecordLinkSelectDto, RecordLinkSelectDto>(
                "ip_RecordLinkSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// Sends both sides of the link, the record type and the notes, but no RecordStatus.
        /// </summary>
        public override bool Insert(IRecordLinkDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("LinkedTableId", dto.LinkedTableId, ParameterDirection.Input),
                new DataParameter("LinkedRecordId", dto.LinkedRecordId, ParameterDirection.Input),
                new DataParameter("TargetTableId", dto.TargetTableId, ParameterDirection.Input),
                new DataParameter("TargetRecordId", dto.TargetRecordId, ParameterDirection.Input),
                new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input)
            };
            // The scalar result becomes the key. A result of 12 sets dto.Id to 12 and returns
            // true, while 0 sets dto.Id to 0 and returns false.
            dto.Id = this.ExecuteScalar<int>("ip_RecordLinkInsert", parameters, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        /// <summary>
        /// Only RecordStatus, ModifiedUserId and Notes are sent with Id. The linked side, the
        /// target side and RecordType are not passed, so this method cannot change them.
        /// </summary>
        public override bool Update(IRecordLinkDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_RecordLinkUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends Id together with both table and record pairs to the shared delete procedure.
        /// </summary>
        public override bool Delete(IRecordLinkDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("LinkedTableId", dto.LinkedTableId, ParameterDirection.Input),
                new DataParameter("LinkedRecordId", dto.LinkedRecordId, ParameterDirection.Input),
                new DataParameter("TargetTableId", dto.TargetTableId, ParameterDirection.Input),
                new DataParameter("TargetRecordId", dto.TargetRecordId, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_RecordLinkDelete", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Calls the same delete procedure as Delete, but passes only RecordIdList. The string goes
        /// to the database unparsed, and none of Delete's other parameters are sent.
        /// </summary>
        public bool DeleteByRecordIdList(string recordIdList)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_RecordLinkDelete", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Passes one target record, the linked table, a job id list string, the record type and
        /// the creating user to ip_RecordLinkBulkUpdate in a single call. The list string is sent
        /// unchanged. The result is whatever ExecuteNonQuery reports for the whole procedure, not a
        /// per-job outcome.
        /// </summary>
        public bool BulkUpdate(int targetRecordId, int targetTableId, int linkedTableId, string jobIdList, byte recordType, int createdUserId)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("TargetRecordId", targetRecordId, ParameterDirection.Input),
                new DataParameter("TargetTableId", targetTableId, ParameterDirection.Input),
                new DataParameter("LinkedTableId", linkedTableId, ParameterDirection.Input),
                new DataParameter("JobIdList", jobIdList, ParameterDirection.Input),
                new DataParameter("RecordType", recordType, ParameterDirection.Input),
                new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_RecordLinkBulkUpdate", parameters, CommandType.StoredProcedure);
        }
    }
}
