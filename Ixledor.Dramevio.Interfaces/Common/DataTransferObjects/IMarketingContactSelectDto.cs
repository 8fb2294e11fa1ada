using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMarketingContactSelectDto
    {
            /// <inheritdoc />
        string CommunicationData { get; set; }
        /// <inheritdoc />
        int Id { get; set; }
        /// <inheritdoc />
        int CompanyId { get; set; }
        /// <inheritdoc />
        string CompanyName { get; set; }
        /// <inheritdoc />
        int PersonId { get; set; }
        /// <inheritdoc />
        string Title { get; set; }
        /// <inheritdoc />
        string FirstName { get; set; }
        /// <inheritdoc />
        string MiddleName { get; set; }
        /// <inheritdoc />
        string LastName { get; set; }
        /// <inheritdoc />
        string JobTitle { get; set; }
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
        DateTime LastMarketedToDate { get; set; }
}
}
