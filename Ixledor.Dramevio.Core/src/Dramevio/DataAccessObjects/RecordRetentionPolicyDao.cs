/*
 * Stores and reads retention policies tied to one record of one table by packing method arguments
 * or DTO fields into input DataParameters and running a named stored procedure through inherited
 * helpers. Parameters are added one by one with Add instead of a collection initializer, which
 * builds the same lists. Insert writes the key returned by the procedure into the DTO, and Update
 * and Delete send that key back together with TableId and RecordId.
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
	public class RecordRetentionPolicyDao : BaseDataAccessObject<IRecordRetentionPolicyDto, RecordRetentionPolicyDto>, IRecordRetentionPolicyDao
	{
        /// <summary>
        /// Unlike the two recurrence DAOs in this document, this constructor passes a second
        /// argument, null, to the base constructor.
        /// </summary>
        public RecordRetentionPolicyDao(IDataProxy dataProxy) : base(dataProxy, null) {}

        public IRecordRetentionPolicySelectDto SelectFirst(int id)
        {
            IList<IDataParameter> param = new List<IDataParameter>();
            // Sends only Id, through the same procedure that Select calls with table and record
            // filters.
            param.Add(new DataParameter("Id", id, ParameterDirection.Input));

            return ExecuteFirst<IRecordRetentionPolicySelectDto, RecordRetentionPolicySelectDto>("ip_RecordRetentionPolicySelect", param);
        }

        /// <summary>
        /// Argument order is tableId then recordId, the reverse of RecordRecurrenceDao.Select; both
        /// are int, so a swapped call compiles and queries the wrong pair.
        /// </summary>
        public ICollection<IRecordRetentionPolicySelectDto> Select(int tableId, int recordId)
        {
            IList<IDataParameter> param = new List<IDataParameter>();
            param.Add(new DataParameter("TableId", tableId, ParameterDirection.Input));
            param.Add(new DataParameter("RecordId", recordId, ParameterDirection.Input));

            return Execute<IRecordRetentionPolicySelectDto, RecordRetentionPolicySelectDto>("ip_RecordRetentionPolicySelect", param);
        }

        public override bool Insert(IRecordRetentionPolicyDto dto)
        {
            IList<IDataParameter> param = new List<IDataParameter>();

            // Unlike the recurrence inserts, RecordStatus is sent on insert, so the status the DTO
            // holds is passed through as is.
            param.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            param.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            param.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            param.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            param.Add(new DataParameter("PolicySource", dto.PolicySource, ParameterDirection.Input));
            param.Add(new DataParameter("RetentionPolicy", dto.RetentionPolicy, ParameterDirection.Input));
            param.Add(new DataParameter("PolicyStartDate", dto.PolicyStartDate, ParameterDirection.Input));
            param.Add(new DataParameter("Details", dto.Details, ParameterDirection.Input));

            // A returned key above zero, such as 15, means success; the assignment comes first, so
            // a failed insert still leaves dto.Id at whatever the procedure returned.
            dto.Id = ExecuteScalar<int>("ip_RecordRetentionPolicyInsert", param);

            return (dto.Id > 0);
        }

        public override bool Update(IRecordRetentionPolicyDto dto)
        {
            IList<IDataParameter> param = new List<IDataParameter>();

            // Every field, including TableId and RecordId, is resent, so unlike the recurrence
            // updates this one passes the owning table and record; ModifiedUserId is sent in place
            // of CreatedUserId.
            param.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            param.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            param.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            param.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            param.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            param.Add(new DataParameter("PolicySource", dto.PolicySource, ParameterDirection.Input));
            param.Add(new DataParameter("RetentionPolicy", dto.RetentionPolicy, ParameterDirection.Input));
            param.Add(new DataParameter("PolicyStartDate", dto.PolicyStartDate, ParameterDirection.Input));
            param.Add(new DataParameter("Details", dto.Details, ParameterDirection.Input));

            // The boolean result comes straight from the inherited ExecuteNonQuery helper.
            return ExecuteNonQuery("ip_RecordRetentionPolicyUpdate", param);
        }

        public override bool Delete(IRecordRetentionPolicyDto dto)
        {
            IList<IDataParameter> param = new List<IDataParameter>();

            // TableId and RecordId are sent with the Id, so the DTO must carry all three.
            param.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            param.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            param.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));

            return ExecuteNonQuery("ip_RecordRetentionPolicyDelete", param);
        }
    }
}
