/*
 * Log entry for one change to a record, identified by table and record id, holding the change
 * type, the original and new record ids and values as text, and the source computer name.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class ChangeTrackingLog : CommonBusinessObject, IChangeTrackingLog
    {
        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public ChangeTrackingLogChangeType ChangeType { get; set; }

        public int? OriginalRecordId { get; set; }

        public int? NewRecordId { get; set; }

        public string OriginalValue { get; set; }

        public string NewValue { get; set; }

        public string SourceComputerName { get; set; }
    }
}
