/*
 * Stores and reads date ranges attached to one recurrence rule, identified by RecordRecurrenceId,
 * following the same pattern as RecordRecurrenceDao. Each method builds input DataParameters and
 * passes them with a procedure name to an inherited Execute helper. Insert fills the DTO's Id from
 * the procedure's scalar result, and Update and Delete then send that Id back.
 */
using System.Collections.Generic;
using System.Data;

using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;

using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	public class RecordRecurrenceExceptionDao : BaseDataAccessObject<IRecordRecurrenceExceptionDto, RecordRecurrenceExceptionDto>, IRecordRecurrenceExceptionDao
	{
        public RecordRecurrenceExceptionDao(IDataProxy dataProxy) : base(dataProxy) {}

        public IRecordRecurrenceExceptionSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            // Fetches one exception by key through the same procedure that Select calls with
            // RecordRecurrenceId instead.
            return ExecuteFirst<IRecordRecurrenceExceptionSelectDto, RecordRecurrenceExceptionSelectDto>("ip_RecordRecurrenceExceptionSelect", param);
        }

        /// <summary>
        /// Lists the exceptions belonging to one recurrence rule; the rule's key is the only value
        /// sent.
        /// </summary>
        public ICollection<IRecordRecurrenceExceptionSelectDto> Select(int recordRecurrenceId)
        {
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("RecordRecurrenceId", recordRecurrenceId, ParameterDirection.Input)
            };

            return Execute<IRecordRecurrenceExceptionSelectDto, RecordRecurrenceExceptionSelectDto>("ip_RecordRecurrenceExceptionSelect", param);
        }

        /// <summary>
        /// Only the creator, the owning rule and the date range are sent.
        /// </summary>
        public override bool Insert(IRecordRecurrenceExceptionDto dto)
        {
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("RecordRecurrenceId", dto.RecordRecurrenceId, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input)
            };

            // A returned key of, say, 7 becomes dto.Id and gives true, while 0 gives false with
            // dto.Id already overwritten to 0.
            dto.Id = ExecuteScalar<int>("ip_RecordRecurrenceExceptionInsert", param);

            return dto.Id > 0;
        }

        public override bool Update(IRecordRecurrenceExceptionDto dto)
        {
            // RecordRecurrenceId is not sent, so an update changes status and range but cannot
            // move the exception to another rule.
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_RecordRecurrenceExceptionUpdate", param);
        }

        public override bool Delete(IRecordRecurrenceExceptionDto dto)
        {
            // Both the key and the owning rule's key are sent, so the DTO needs RecordRecurrenceId
            // filled in as well as Id.
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordRecurrenceId", dto.RecordRecurrenceId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_RecordRecurrenceExceptionDelete", param);
        }
    }
}
