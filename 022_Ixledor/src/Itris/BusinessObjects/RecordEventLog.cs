using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// Free-text event logged against one record, identified by table and id.
    /// </summary>
    public class RecordEventLog : CommonBusinessObject, IRecordEventLog
    {
        public ItrisTableId TableId { get; set; }
        public int RecordId { get; set; }
        public RecordEventLogRecordType RecordType { get; set; }

        public string Comment { get; set; }
    }
}
