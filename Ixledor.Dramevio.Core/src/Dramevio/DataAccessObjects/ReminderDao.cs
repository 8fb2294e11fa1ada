/*
 * Stores and queries per-user reminders tied to a table and record. Each method sends named input
 * DataParameters to a stored procedure through methods inherited from BaseDataAccessObject.
 * SelectFirst and Select share ip_ReminderSelect with different parameter sets. UpdateDateTime and
 * BulkUpdate are narrower writes beside the full Update: the first moves one reminder's time, and
 * the second sets the viewed and dismissed flags on several reminders in one call. Insert fills
 * dto.Id from the procedure's scalar result.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.AliasNames.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class ReminderDao : BaseDataAccessObject<IReminderDto, ReminderDto>, IReminderDao
    {
        public ReminderDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {

        }

        /// <summary>
        /// Looks up one reminder through ExecuteFirst, using the same procedure as Select but with
        /// only the Id parameter set.
        /// </summary>
        public IReminderSelectDto SelectFirst(int id)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            return ExecuteFirst<IReminderSelectDto, ReminderSelectDto>(
                "ip_ReminderSelect",
                parameters,
                CommandType.StoredProcedure);
        }

        /// <summary>
        /// The four filters are nullable and passed unchanged. includeViewed and includeDismissed
        /// default to false, so a call such as Select(5, null, null, null) sends false for both.
        /// </summary>
        public ICollection<IReminderSelectDto> Select(
            int? userId,
            int? tableId,
            int? recordId,
            DateTime? fromDateTime,
            bool includeViewed = false,
            bool includeDismissed = false)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input),
                new DataParameter("FromDateTime", fromDateTime, ParameterDirection.Input),
                new DataParameter("IncludeViewed", includeViewed, ParameterDirection.Input),
                new DataParameter("IncludeDismissed", includeDismissed, ParameterDirection.Input)
            };

            return Execute<IReminderSelectDto, ReminderSelectDto>(
                "ip_ReminderSelect",
                parameters,
                CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends the new ReminderDateTime and ReminderOption together with ParentDateTime and
        /// RevertDismiss, two values that Update does not send. The returned bool is
        /// ExecuteNonQuery's result.
        /// </summary>
        public bool UpdateDateTime(
            int id,
            DateTime reminderDateTime,
            DateTime? parentDateTime,
            byte? reminderOption,
            bool revertDismiss)
        {            
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("ReminderDateTime", reminderDateTime, ParameterDirection.Input),
                new DataParameter("ParentDateTime", parentDateTime, ParameterDirection.Input),
                new DataParameter("ReminderOption", reminderOption, ParameterDirection.Input),
                new DataParameter("RevertDismiss", revertDismiss, ParameterDirection.Input),
            };

            return ExecuteNonQuery(
                "ip_ReminderDateTimeUpdate",
                parameters,
                CommandType.StoredProcedure);
        }

        public override bool Insert(IReminderDto dto)
        {
            // The reminder's table and record, its parent table and record, its UserId and its
            // ReminderType are sent only here. No other method in this class passes them, so they
            // cannot be changed later through it.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
                new DataParameter("ParentTableId", dto.ParentTableId, ParameterDirection.Input),
                new DataParameter("ParentRecordId", dto.ParentRecordId, ParameterDirection.Input),
                new DataParameter("UserId", dto.UserId, ParameterDirection.Input),
                new DataParameter("ReminderOption", dto.ReminderOption, ParameterDirection.Input),
                new DataParameter("ReminderDateTime", dto.ReminderDateTime, ParameterDirection.Input),
                new DataParameter("IsDismissed", dto.IsDismissed, ParameterDirection.Input),
                new DataParameter("ReminderType", dto.ReminderType, ParameterDirection.Input),
                new DataParameter("IsViewed", dto.IsViewed, ParameterDirection.Input),
                new DataParameter("Details", dto.Details, ParameterDirection.Input)
            };

            // The scalar from ip_ReminderInsert becomes dto.Id, so the caller reads the new
            // reminder's id from the same object it passed in.
            dto.Id = ExecuteScalar<int>(
                "ip_ReminderInsert",
                parameters,
                CommandType.StoredProcedure);
            return true;
        }
        public override bool Update(IReminderDto dto)
        {
            // Sends only the changeable fields. TableId, RecordId, ParentTableId, ParentRecordId,
            // UserId and ReminderType on the dto are left out and are not passed by this call.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ReminderOption", dto.ReminderOption, ParameterDirection.Input),
                new DataParameter("ReminderDateTime", dto.ReminderDateTime, ParameterDirection.Input),
                new DataParameter("IsDismissed", dto.IsDismissed, ParameterDirection.Input),
                new DataParameter("IsViewed", dto.IsViewed, ParameterDirection.Input),
                new DataParameter("Details", dto.Details, ParameterDirection.Input)
            };

            return ExecuteNonQuery(
                "ip_ReminderUpdate",
                parameters,
                CommandType.StoredProcedure);
        }
        public override bool Delete(IReminderDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            return ExecuteNonQuery(
                "ip_ReminderDelete",
                parameters,
                CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sets flags on many reminders in one call. idList goes in as the Ids parameter, a single
        /// string whose format the procedure defines. Each flag is nullable and passed as given.
        /// The int result is the procedure's scalar return value, unlike the bool that the other
        /// writes return.
        /// </summary>
        public int BulkUpdate(
            string idList,
            bool? isViewed,
            bool? isDismissed)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Ids", idList, ParameterDirection.Input),
                new DataParameter("IsViewed", isViewed, ParameterDirection.Input),
                new DataParameter("IsDismissed", isDismissed, ParameterDirection.Input)
            };

            return ExecuteScalar<int>(
                "ip_ReminderBulkUpdate",
                parameters,
                CommandType.StoredProcedure);
        } 
    }
}
