/*
 * Mediator message that reports a notification of a given type about one table record; the table,
 * record id, type and optional record are fixed at construction, and the source can be set
 * afterwards.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Mediator
{
    /// <summary>
    /// Notification about a record; Record is optional and defaults to null.
    /// </summary>
    public class RecordNotificationMessage : BaseMediatorMessage
    {
        /// <summary>
        /// Only the source values can change after construction; SendRecordNotification never sets
        /// them, so on its messages they keep their defaults.
        /// </summary>
        public DramevioTableId SourceTableId { get; set; }
        public int? SourceRecordId { get; set; }

        public RecordNotificationType NotificationType { get; }

        public DramevioTableId TableId { get; }

        public int RecordId { get; }
        public  ICommonBusinessObject Record { get; }
        

        public RecordNotificationMessage(DramevioTableId tableId, int recordId, RecordNotificationType notificationType, ICommonBusinessObject record = null)
        {
            NotificationType = notificationType;
            TableId = tableId;
            RecordId = recordId;
            Record = record;
        }
  
    }
}
