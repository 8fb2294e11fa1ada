using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMarketingDataSelectDto
    {
            /// <inheritdoc />
        int PersonId { get; set; }
        /// <inheritdoc />
        byte RecordStatus { get; set; }
        /// <inheritdoc />
        int? CompanyContactId { get; set; }
        /// <inheritdoc />
        string CompanyName { get; set; }
        /// <inheritdoc />
        int? CompanyId { get; set; }
        /// <inheritdoc />
        string FirstName { get; set; }
        /// <inheritdoc />
        string LastName { get; set; }
        /// <inheritdoc />
        string CommunicationData { get; set; }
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
        /// <inheritdoc />
        bool HasConsent { get; set; }
        /// <inheritdoc />
        bool AllowMarketing { get; set; }
        /// <inheritdoc />
        DateTime? LastMarketedDateTime { get; set; }
        /// <inheritdoc />
        bool ExcludeEmail { get; set; }
        /// <inheritdoc />
        bool ExcludeSms { get; set; }
        /// <inheritdoc />
        bool ExcludeLetter { get; set; }
}
}
