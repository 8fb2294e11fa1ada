using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IReminderDto : ICommonDataTransferObject
    {
            int TableId { get; set; }
        int RecordId { get; set; }
        int? ParentTableId { get; set; }
        int? ParentRecordId { get; set; }
        int? UserId { get; set; }
        byte ReminderOption { get; set; }
        DateTime ReminderDateTime { get; set; }
        bool IsDismissed { get; set; }
        byte ReminderType { get; set; }
        bool IsViewed { get; set; }
        string Details { get; set; }
}
}
