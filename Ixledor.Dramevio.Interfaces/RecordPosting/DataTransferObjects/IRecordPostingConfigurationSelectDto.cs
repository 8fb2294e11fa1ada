using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordPosting.DataTransferObjects
{
    public interface IRecordPostingConfigurationSelectDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string Url { get; set; }
        byte Format { get; set; }
        bool IsAvailableForApplicant { get; set; }
        bool IsAvailableForCompany { get; set; }
        bool IsAvailableForContact { get; set; }
        bool IsAvailableForJob { get; set; }
        bool IsAvailableForPlacement { get; set; }
        bool EnableMultiRecordPosting { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
}
}
