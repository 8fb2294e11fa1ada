using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IChangeTrackingLogDto : ICommonDataTransferObject
    {
            int TableId { get; set; }
        int RecordId { get; set; }
        int ChangeType { get; set; }
        /// <summary>
        /// Nullable so that changes that do not move a link to another record can leave them empty.
        /// </summary>
        int? OriginalRecordId { get; set; }
        int? NewRecordId { get; set; }
        string OriginalValue { get; set; }
        string NewValue { get; set; }
        string SourceComputerName { get; set; }
}
}
