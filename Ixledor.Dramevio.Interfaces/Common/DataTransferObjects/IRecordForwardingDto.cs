using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordForwardingDto : ICommonDataTransferObject
    {
            int SourceTableId { get; set; }
        int SourceRecordId { get; set; }
        int ForwardedTableId { get; set; }
        int ForwardedRecordId { get; set; }
        int? StatusListItemId { get; set; }
        byte TierLevel { get; set; }
        string Notes { get; set; }
}
}
