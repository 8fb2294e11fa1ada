/*
 * Stores and reads audit entries that carry a source table id, a source record id and a
 * SentDateTime. Both select methods call the same procedure: one sends an Id and gets a single DTO
 * through ExecuteFirst, the other sends the source table and record ids and gets a collection.
 * Insert puts the returned key into dto.Id and judges success from it. Update and Delete send that
 * key back, and Delete also sends the two source ids.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class TermsSentAuditHistoryDao : BaseDataAccessObject<ITermsSentAuditHistoryDto, TermsSentAuditHistoryDto>, ITermsSentAuditHistoryDao
    {
        /// <summary>
        /// A null default lets callers omit the proxy; it is passed unchanged to the base class.
        /// </summary>
        public TermsSentAuditHistoryDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        { }

        //	Procedure	dbo.ip_TermsSentAuditHistorySelect	@Id

        public ITermsSentAuditHistorySelectDto SelectFirst(int id)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };
            // Same procedure as Select, told apart only by sending Id instead of the source pair;
            // ExecuteFirst yields one DTO rather than a collection.
            return ExecuteFirst<ITermsSentAuditHistorySelectDto, TermsSentAuditHistorySelectDto>("ip_TermsSentAuditHistorySelect", dataParameters, CommandType.StoredProcedure);
        }

        //  Select record(s) from the Terms Sent Audit History table
        //  Procedure	dbo.ip_TermsSentAuditHistorySelect	@SourceTableId
        //	Procedure	dbo.ip_TermsSentAuditHistorySelect	@SourceRecordId

        public ICollection<ITermsSentAuditHistorySelectDto> Select(int sourceTableId, int sourceRecordId)
        {
            // Both ids are always sent together, so a lookup filters on the pair as the procedure
            // defines it.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", sourceRecordId, ParameterDirection.Input)
            };
            return Execute<ITermsSentAuditHistorySelectDto, TermsSentAuditHistorySelectDto>("ip_TermsSentAuditHistorySelect", dataParameters, CommandType.StoredProcedure);
        }

        //  Insert a new record in the Terms Sent Audit History table
        //  Function	dbo.ip_TermsSentAuditHistoryInsert	@CreatedUserId
        //  Parameter	dbo.ip_TermsSentAuditHistoryInsert	@SourceTableId	Input
        //  Parameter	dbo.ip_TermsSentAuditHistoryInsert	@SourceRecordId	Input
        //  Parameter	dbo.ip_TermsSentAuditHistoryInsert	@SentDateTime	Input

        public override bool Insert(ITermsSentAuditHistoryDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("SourceTableId", dto.SourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", dto.SourceRecordId, ParameterDirection.Input),
                new DataParameter("SentDateTime", dto.SentDateTime, ParameterDirection.Input)
            };
            // The procedure's scalar becomes the new key on the caller's DTO.
            dto.Id = ExecuteScalar<int>("ip_TermsSentAuditHistoryInsert", dataParameters, CommandType.StoredProcedure);
            // Success is judged from the key: if the procedure returns 42, dto.Id becomes 42 and
            // the result is true; if it returns 0, dto.Id is overwritten with 0 and the result is
            // false.
            return (dto.Id > 0);
        }

        //  Update a record in the Terms Sent Audit History table
        //	Procedure	dbo.ip_TermsSentAuditHistoryUpdate	@Id
        //  Parameter	dbo.ip_TermsSentAuditHistoryUpdate	@RecordStatus
        //  Parameter	dbo.ip_TermsSentAuditHistoryUpdate	@ModifiedUserId
        //  Parameter	dbo.ip_TermsSentAuditHistoryUpdate	@SourceTableId	Input
        //  Parameter	dbo.ip_TermsSentAuditHistoryUpdate	@SourceRecordId	Input
        //  Parameter	dbo.ip_TermsSentAuditHistoryUpdate	@SentDateTime	Input

        public override bool Update(ITermsSentAuditHistoryDto dto)
        {
            // Id picks the row; the source ids and SentDateTime are rewritten from the DTO along
            // with RecordStatus and ModifiedUserId.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("SourceTableId", dto.SourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", dto.SourceRecordId, ParameterDirection.Input),
                new DataParameter("SentDateTime", dto.SentDateTime, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_TermsSentAuditHistoryUpdate", dataParameters, CommandType.StoredProcedure);
        }

        //  Delete a record in the Terms Sent Audit History table
        //  Procedure	dbo.ip_TermsSentAuditHistoryDelete	@Id

        public override bool Delete(ITermsSentAuditHistoryDto dto)
        {
            // Besides Id, Delete sends both source ids, so the DTO passed in must carry all three
            // values, not only the key.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("SourceTableId", dto.SourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", dto.SourceRecordId, ParameterDirection.Input)
            };
            return ExecuteNonQuery("ip_TermsSentAuditHistoryDelete", dataParameters, CommandType.StoredProcedure);
        }
    }
}
