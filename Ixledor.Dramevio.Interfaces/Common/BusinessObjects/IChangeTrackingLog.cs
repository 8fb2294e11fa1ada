using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IChangeTrackingLog : ICommonBusinessObject
    {
            DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        ChangeTrackingLogChangeType ChangeType { get; set; }
        int? OriginalRecordId { get; set; }
        int? NewRecordId { get; set; }
        string OriginalValue { get; set; }
        string NewValue { get; set; }
        string SourceComputerName { get; set; }
}
}
