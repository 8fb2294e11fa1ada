using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IReminder : ICommonBusinessObject
    {
            DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        DramevioTableId? ParentTableId { get; set; }
        int? ParentRecordId { get; set; }
        int? UserId { get; set; }
        ReminderOption ReminderOption { get; set; }
        DateTime ReminderDateTime { get; set; }
        bool IsDismissed { get; set; }
        ReminderType ReminderType { get; set; }
        bool IsViewed { get; set; }
        string Details { get; set; }
}
}
