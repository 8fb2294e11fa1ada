using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMarketingPersonSelectDto
    {
            /// <inheritdoc />
        int Id { get; set; }
        /// <inheritdoc />
        string FirstName { get; set; }
        /// <inheritdoc />
        string LastName { get; set; }
        /// <inheritdoc />
        string JobTitle { get; set; }
        /// <inheritdoc />
        DateTime? InactiveStartDate { get; set; }
        /// <inheritdoc />
        DateTime? InactiveEndDate { get; set; }
        /// <inheritdoc />
        byte RecruitmentExclusionStatus { get; set; }
        /// <inheritdoc />
        string InactiveStatusNotes { get; set; }
        /// <inheritdoc />
        string CvDocumentData { get; set; }
        /// <inheritdoc />
        string ExclusionData { get; set; }
        /// <inheritdoc />
        string PlacementData { get; set; }
        /// <inheritdoc />
        string InterviewData { get; set; }
        /// <inheritdoc />
        DateTime? ImageDateTime { get; set; }
        /// <inheritdoc />
        int? ImageDocumentFileId { get; set; }
        /// <inheritdoc />
        int? ImageDocumentId { get; set; }
        /// <inheritdoc />
        int? ImageRecordId { get; set; }
        /// <inheritdoc />
        int? ImageTableId { get; set; }
        /// <inheritdoc />
        int? ImagePermissionGroupId { get; set; }
}
}
