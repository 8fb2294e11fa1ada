using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects
{
    public interface IDocumentActivityHistorySelectDto : IDocumentActivityHistoryDto
    {
        string Name { get; set; }
        string Description { get; set; }
        int RecordType { get; set; }
        byte TemplateType { get; set; }
        int? CategoryListItemId { get; set; }
        int? CheckedOutDocumentActivityHistoryId { get; set; }
        /// <summary>
        /// Paired with CheckedOutDocumentActivityHistoryId, which names the activity entry that holds
        /// the checkout.
        /// </summary>
        bool IsCheckedOut { get; set; }
        byte? CompressionVersion { get; set; }
        byte? EncryptionVersion { get; set; }
        DateTime? FileDateTime { get; set; }
        int? VersionNumber { get; set; }
        /// <summary>
        /// Set beside VersionNumber so a caller can compare a row's version with the newest.
        /// </summary>
        int? LatestVersionNumber { get; set; }
    }
}
