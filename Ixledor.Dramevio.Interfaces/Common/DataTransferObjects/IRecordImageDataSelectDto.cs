using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordImageDataSelectDto
    {
            int SourceRecordId { get; set; }
        int TableId { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
}
}
