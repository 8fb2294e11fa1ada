/*
 * Stores and reads recurrence rules attached to one record of one table through stored procedures.
 * Each method packs its arguments, or the DTO's fields, into a list of input DataParameters and
 * hands it, with a procedure name, to an Execute helper inherited from BaseDataAccessObject. Reads
 * return select DTOs, while Insert, Update and Delete take the writable DTO. Insert writes the new
 * key back into the DTO it was given, so a caller that inserts and later updates or deletes should
 * use that same object, which carries the Id. The class holds no state beyond what the base keeps
 * from the data proxy.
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
	/// <summary>
	/// The first generic argument is the interface that Insert, Update and Delete accept and the
	/// second is its concrete type; the select methods name their own result types per call.
	/// </summary>
	public class RecordRecurrenceDao : BaseDataAccessObject<IRecordRecurrenceDto, RecordRecurrenceDto>, IRecordRecurrenceDao
	{
        /// <summary>
        /// All database access goes through the proxy passed on to the base class; this class
        /// declares no fields of its own.
        /// </summary>
        public RecordRecurrenceDao(IDataProxy dataProxy) : base(dataProxy) {}

        public IRecordRecurrenceSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            // Sends only Id to the same procedure that Select calls with record and table filters,
            // and returns the first row mapped to a select DTO.
            return ExecuteFirst<IRecordRecurrenceSelectDto, RecordRecurrenceSelectDto>("ip_RecordRecurrenceSelect", param);
        }

        /// <summary>
        /// Argument order is recordId then tableId, the reverse of RecordRetentionPolicyDao.Select;
        /// both are int, so swapped arguments still compile and query the wrong pair.
        /// </summary>
        public ICollection<IRecordRecurrenceSelectDto> Select(int recordId, int tableId)
        {
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("RecordId", recordId, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("UserId", null, ParameterDirection.Input)
            };
            return Execute<IRecordRecurrenceSelectDto, RecordRecurrenceSelectDto>("ip_RecordRecurrenceSelect", param);
        }

        public override bool Insert(IRecordRecurrenceDto dto)
        {
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("IntervalType", dto.IntervalType, ParameterDirection.Input),
                new DataParameter("Interval", dto.Interval, ParameterDirection.Input),
                new DataParameter("DayNumber", dto.DayNumber, ParameterDirection.Input),
                new DataParameter("WeekNumber", dto.WeekNumber, ParameterDirection.Input),
                new DataParameter("MonthNumber", dto.MonthNumber, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("StartTime", dto.StartTime, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
                new DataParameter("EndTime", dto.EndTime, ParameterDirection.Input),
                new DataParameter("EndCount", dto.EndCount, ParameterDirection.Input),
                new DataParameter("IsMonday", dto.IsMonday, ParameterDirection.Input),
                new DataParameter("IsTuesday", dto.IsTuesday, ParameterDirection.Input),
                new DataParameter("IsWednesday", dto.IsWednesday, ParameterDirection.Input),
                new DataParameter("IsThursday", dto.IsThursday, ParameterDirection.Input),
                new DataParameter("IsFriday", dto.IsFriday, ParameterDirection.Input),
                new DataParameter("IsSaturday", dto.IsSaturday, ParameterDirection.Input),
                new DataParameter("IsSunday", dto.IsSunday, ParameterDirection.Input)
            };

            // The scalar result becomes the key: a returned 42 sets dto.Id to 42 and the method
            // returns true, while 0 sets dto.Id to 0 and returns false. The Id is overwritten
            // before the check, so a failed insert still replaces the Id the DTO held.
            dto.Id = ExecuteScalar<int>("ip_RecordRecurrenceInsert", param);

            return dto.Id > 0;
        }

        public override bool Update(IRecordRecurrenceDto dto)
        {
            // Sends the key plus every rule field as the DTO holds it; RecordId, TableId and
            // CreatedUserId are not sent, so an update cannot move a rule to another record.
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("IntervalType", dto.IntervalType, ParameterDirection.Input),
                new DataParameter("Interval", dto.Interval, ParameterDirection.Input),
                new DataParameter("DayNumber", dto.DayNumber, ParameterDirection.Input),
                new DataParameter("WeekNumber", dto.WeekNumber, ParameterDirection.Input),
                new DataParameter("MonthNumber", dto.MonthNumber, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("StartTime", dto.StartTime, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
                new DataParameter("EndTime", dto.EndTime, ParameterDirection.Input),
                new DataParameter("EndCount", dto.EndCount, ParameterDirection.Input),
                new DataParameter("IsMonday", dto.IsMonday, ParameterDirection.Input),
                new DataParameter("IsTuesday", dto.IsTuesday, ParameterDirection.Input),
                new DataParameter("IsWednesday", dto.IsWednesday, ParameterDirection.Input),
                new DataParameter("IsThursday", dto.IsThursday, ParameterDirection.Input),
                new DataParameter("IsFriday", dto.IsFriday, ParameterDirection.Input),
                new DataParameter("IsSaturday", dto.IsSaturday, ParameterDirection.Input),
                new DataParameter("IsSunday", dto.IsSunday, ParameterDirection.Input)
            };

            // The boolean result comes straight from the inherited ExecuteNonQuery helper.
            return ExecuteNonQuery("ip_RecordRecurrenceUpdate", param);
        }

        public override bool Delete(IRecordRecurrenceDto dto)
        {
            // TableId and RecordId are sent with the Id, so the DTO must carry all three, not just
            // the key.
            IList<IDataParameter> param = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_RecordRecurrenceDelete", param);
        }
    }
}
