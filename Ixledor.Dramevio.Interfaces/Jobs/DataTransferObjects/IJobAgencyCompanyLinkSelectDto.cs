using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobAgencyCompanyLinkSelectDto : IJobAgencyCompanyLinkDto
    {
        string CompanyName { get; set; }
        int JobSubmissionCount { get; set; }
        int TierSubmissionCount { get; set; }
        /// <summary>
        /// Image fields are nullable because a linked company need not have an image; all six are
        /// null together when none exists.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
}
}
