using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordEventLog : ICommonBusinessObject
    {
            DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        RecordEventLogRecordType RecordType { get; set; }
        string Comment { get; set; }
}
}
