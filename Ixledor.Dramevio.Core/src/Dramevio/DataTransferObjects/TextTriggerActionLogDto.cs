/*
 * Logs an action taken on a text trigger: the trigger, the table and record involved, the user, an
 * area and type code, and an optional notify time.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class TextTriggerActionLogDto : CommonDataTransferObject, ITextTriggerActionLogDto
    {
        public int TextTriggerId { get; set; }

        public int TableId { get; set; }

        public int RecordId { get; set; }

        public int UserId { get; set; }

        public int ActionArea { get; set; }

        public byte ActionType { get; set; }

        /// <summary>
        /// NotifyDateTime is nullable, so a log entry can exist with no notification time.
        /// </summary>
        public Nullable<System.DateTime> NotifyDateTime { get; set; }
    }
}
