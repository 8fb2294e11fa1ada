using System;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc />
    public class MarketingContactSelectDto : IMarketingContactSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public string CommunicationData { get; set; }

        /// <inheritdoc />
        public int Id { get; set; }

        /// <inheritdoc />
        public int CompanyId { get; set; }

        /// <inheritdoc />
        public int PersonId { get; set; }

        /// <inheritdoc />
        public string CompanyName { get; set; }

        /// <inheritdoc />
        public string Title { get; set; }

        /// <inheritdoc />
        public string FirstName { get; set; }

        /// <inheritdoc />
        public string MiddleName { get; set; }

        /// <inheritdoc />
        public string LastName { get; set; }

        /// <inheritdoc />
        public string JobTitle { get; set; }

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
        public DateTime LastMarketedToDate { get; set; }

        /// <inheritdoc />
        public int SourceRecordId { get; set; }

        /// <inheritdoc />
        public int TableId { get; set; }

        #endregion
    }
}
