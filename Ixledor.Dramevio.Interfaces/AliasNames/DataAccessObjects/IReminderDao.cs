using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.AliasNames.DataAccessObjects
{
    public interface IReminderDao : IBaseDataAccessObject<IReminderDto>
    {
            /// <summary>
        /// Uses the same procedure as the filtered Select below but sends only Id, and returns the
        /// first row only.
        /// </summary>
        IReminderSelectDto SelectFirst(int id);
        /// <summary>
        /// Reschedules one reminder. revertDismiss is handed to the procedure as a flag, so
        /// clearing a dismissal alongside the new time is decided there and not here.
        /// </summary>
        bool UpdateDateTime(int id, DateTime reminderDateTime, DateTime? parentDateTime, byte? reminderOption, bool revertDismiss);
        /// <summary>
        /// Sets the viewed and dismissed flags on many reminders at once. The ids go as one string,
        /// and its format is whatever ip_ReminderBulkUpdate parses. A null flag is passed as null
        /// and its handling is left to the procedure. The int returned is the scalar the procedure
        /// selects.
        /// </summary>
        int BulkUpdate(string idList, bool? isViewed, bool? isDismissed);
        /// <summary>
        /// All filters may be null and are always sent. By default, viewed and dismissed reminders
        /// are not requested, so callers must opt in to see them.
        /// </summary>
        ICollection<IReminderSelectDto> Select(int? userId, int? tableId, int? recordId, DateTime? fromDateTime, bool includeViewed = false, bool includeDismissed = false);
    }
}
