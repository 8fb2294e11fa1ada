/*
 * Holds one reminder on a record given by table and record keys, with an optional parent table and
 * record, an optional user, byte option and type codes, a required reminder time, dismissed and
 * viewed flags, and details.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public class ReminderDto : CommonDataTransferObject, IReminderDto
    {
        public int TableId { get; set; }

        public int RecordId { get; set; }

        public int? ParentTableId { get; set; }

        public int? ParentRecordId { get; set; }

        public int? UserId { get; set; }

        public byte ReminderOption { get; set; }

        public DateTime ReminderDateTime { get; set; }

        public bool IsDismissed { get; set; }

        public byte ReminderType { get; set; }

        public bool IsViewed { get; set; }

        public string Details { get; set; }
    }
}
