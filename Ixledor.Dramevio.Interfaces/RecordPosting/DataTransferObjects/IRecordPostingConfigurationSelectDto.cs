using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordPosting.DataTransferObjects
{
    public interface IRecordPostingConfigurationSelectDto : ICommonDataTransferObject, IRecordPostingConfigurationDto
    {
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
}
}
