using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobAgencyCompanyLinkSelectDto : ICommonDataTransferObject
    {
            int JobId { get; set; }
        int AgencyCompanyId { get; set; }
        int? AgencyCompanyContactId { get; set; }
        /// <summary>
        /// The agency's tier for this job.
        /// </summary>
        int TierLevel { get; set; }
        string Notes { get; set; }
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
        /// <summary>
        /// The link status stored as a byte code.
        /// </summary>
        byte Status { get; set; }
        /// <summary>
        /// Dates the link was initiated and rejected. Each stays null until that event happens.
        /// </summary>
        DateTime? InitiatedDateTime { get; set; }
        DateTime? RejectedDateTime { get; set; }
}
}
