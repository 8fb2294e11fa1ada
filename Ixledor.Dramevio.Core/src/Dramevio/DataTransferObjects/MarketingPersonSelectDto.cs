using System;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc />
    public class MarketingPersonSelectDto : IMarketingPersonSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public int Id { get; set; }

        /// <inheritdoc />
        public string FirstName { get; set; }

        /// <inheritdoc />
        public string LastName { get; set; }

        /// <inheritdoc />
        public string JobTitle { get; set; }

        /// <inheritdoc />
        public DateTime? InactiveStartDate { get; set; }

        /// <inheritdoc />
        public DateTime? InactiveEndDate { get; set; }

        /// <inheritdoc />
        public byte RecruitmentExclusionStatus { get; set; }

        /// <inheritdoc />
        public string InactiveStatusNotes { get; set; }

        /// <inheritdoc />
        public string CvDocumentData { get; set; }

        /// <inheritdoc />
        public string ExclusionData { get; set; }

        /// <inheritdoc />
        public string PlacementData { get; set; }

        /// <inheritdoc />
        public string InterviewData { get; set; }

        /// <inheritdoc />
        public DateTime? ImageDateTime { get; set; }

        /// <inheritdoc />
        public int? ImageDocumentFileId { get; set; }

        /// <inheritdoc />
        public int? ImageDocumentId { get; set; }

        /// <inheritdoc />
        public int? ImageRecordId { get; set; }

        /// <inheritdoc />
        public int? ImageTableId { get; set; }

        /// <inheritdoc />
        public int? ImagePermissionGroupId { get; set; }

        /// <inheritdoc />
        public int SourceRecordId { get; set; }

        /// <inheritdoc />
        public int TableId { get; set; }

        #endregion
    }
}
