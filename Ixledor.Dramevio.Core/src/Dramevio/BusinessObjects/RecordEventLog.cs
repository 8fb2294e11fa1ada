/*
 * Holds one event logged against a record, identified by table and record id, with an event type
 * and a free-text comment.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class RecordEventLog : CommonBusinessObject, IRecordEventLog
    {
        public DramevioTableId TableId { get; set; }
        public int RecordId { get; set; }
        public RecordEventLogRecordType RecordType { get; set; }

        public string Comment { get; set; }
    }
}
