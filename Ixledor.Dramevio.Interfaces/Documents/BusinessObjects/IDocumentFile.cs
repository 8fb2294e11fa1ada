using System;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.BinaryData;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IDocumentFile : ICommonBusinessObject, IDocumentTemplate
    {
        /// <summary>
        /// Gets or sets the file content.
        /// </summary>
        byte[] FileContent { get; set; }

        /// <summary>
        /// The modified time, or the created time when the record was never modified.
        /// </summary>
        DateTime? LastAuditDateTime { get; }
        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        /// <value>
        /// The document id.
        /// </value>
        int DocumentId { get; set; }
        /// <summary>
        /// Gets or sets the file size.
        /// </summary>
        /// <value>
        /// The file size.
        /// </value>
        long FileSize { get; set; }
        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        string FileName { get; set; }
        /// <summary>
        /// Gets or sets the file date time.
        /// </summary>
        /// <value>
        /// The file date time.
        /// </value>
        DateTime FileDateTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is default.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is default; otherwise, <c>false</c>.
        /// </value>
        bool IsDefault { get; set; }
        /// <summary>
        /// Gets or sets the compression version.
        /// </summary>
        /// <value>
        /// The compression version.
        /// </value>
        PackVersion? CompressionVersion { get; set; }
        /// <summary>
        /// Gets or sets the encryption version.
        /// </summary>
        /// <value>
        /// The encryption version.
        /// </value>
        PackVersion? EncryptionVersion { get; set; }
            /// <summary>
        /// Gets or sets the file header.
        /// </summary>
        /// <value>
        /// The file header.
        /// </value>
        byte[] FileHeader { get; set; }
        /// <summary>
        /// Gets or sets the reading text built from the text file.
        /// </summary>
        /// <value>
        /// The reading text.
        /// </value>
        string ReadingText { get; set; }
        /// <summary>
        /// Gets or sets the search text built from the text file.
        /// </summary>
        /// <value>
        /// The search text.
        /// </value>
        string SearchText { get; set; }
        /// <summary>
        /// Gets or sets the downloaded file path.
        /// </summary>
        /// <value>
        /// The downloaded file path.
        /// </value>
        string DownloadedFilePath { get; set; }
}
}
