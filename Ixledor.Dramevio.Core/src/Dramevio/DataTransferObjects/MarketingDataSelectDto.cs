using System;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc />
    public class MarketingDataSelectDto : IMarketingDataSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public int PersonId { get; set; }

        /// <inheritdoc />
        public byte RecordStatus { get; set; }

        /// <inheritdoc />
        public int? CompanyContactId { get; set; }

        /// <inheritdoc />
        public string CompanyName { get; set; }

        /// <inheritdoc />
        public int? CompanyId { get; set; }

        /// <inheritdoc />
        public string Title { get; set; }

        /// <inheritdoc />
        public string FirstName { get; set; }

        /// <inheritdoc />
        public string MiddleName { get; set; }

        /// <inheritdoc />
        public string LastName { get; set; }

        /// <inheritdoc />
        public string CommunicationData { get; set; }

        /// <inheritdoc />
        public bool HasConsent { get; set; }

        /// <inheritdoc />
        public bool AllowMarketing { get; set; }

        /// <inheritdoc />
        public DateTime? LastMarketedDateTime { get; set; }

        /// <inheritdoc />
        public int LenientExclusionCount { get; set; }

        /// <inheritdoc />
        public int StrictExclusionCount { get; set; }

        /// <inheritdoc />
        public DateTime? InactiveStartDate { get; set; }

        /// <inheritdoc />
        public DateTime? InactiveEndDate { get; set; }

        /// <inheritdoc />
        public int? ImageDocumentId { get; set; }

        /// <inheritdoc />
        public int? ImageDocumentFileId { get; set; }

        /// <inheritdoc />
        public DateTime? ImageDateTime { get; set; }

        /// <inheritdoc />
        public int? ImageRecordId { get; set; }

        /// <inheritdoc />
        public int? ImageTableId { get; set; }

        /// <inheritdoc />
        public int? ImagePermissionGroupId { get; set; }

        /// <inheritdoc />
        public bool ExcludeLetter { get; set; }

        /// <inheritdoc />
        public bool ExcludeEmail { get; set; }

        /// <inheritdoc />
        public bool ExcludeSms { get; set; }

        /// <inheritdoc />
        public int SourceRecordId { get; set; }

        /// <inheritdoc />
        public int TableId { get; set; }

        #endregion
    }
}
