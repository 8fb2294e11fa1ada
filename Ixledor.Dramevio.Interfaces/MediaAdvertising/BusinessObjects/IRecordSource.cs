using System;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects
{
    public interface IRecordSource : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        DramevioTableId SourceTableId { get; set; }
        int SourceRecordId { get; set; }
        int? MediaChannelListItemId { get; set; }
        string Notes { get; set; }
        DateTime? LinkedOnDate { get; set; }
        int AssignedByUserId { get; set; }
    }
}
