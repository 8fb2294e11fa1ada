using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.BinaryData;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Provides helper methods and properties to work with <code>DocumentFile</code>
    /// </summary>
    [DataContract]
    public class DocumentFile : CommonBusinessObject, IDocumentFile
    {
        /// <summary>
        /// New files default to Deflate compression and AES encryption; deserialized instances keep
        /// whatever versions the data holds.
        /// </summary>
        public DocumentFile()
        {
            CompressionVersion = PackVersion.Deflate;
            EncryptionVersion = PackVersion.Aes;
        }

        #region Implementation of IBusinessObject

        /// <summary>
        /// Gets or sets the file content.
        /// </summary>
        /// <value>
        /// The file content.
        /// </value>
        [DataMember(Name = "FileContent")]
        public byte[] FileContent { get; set; }

        /// <summary>
        /// Gets or sets the file header.
        /// </summary>
        /// <value>
        /// The file header.
        /// </value>
        [DataMember(Name = "FileHeader")]
        public byte[] FileHeader { get; set; }

        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        /// <value>
        /// The document id.
        /// </value>
        [DataMember(Name = "DocumentId")]
        public int DocumentId { get; set; }

        /// <summary>
        /// Gets or sets the compression version.
        /// </summary>
        /// <value>
        /// The compression version.
        /// </value>
        [DataMember(Name = "CompressionVersion")]
        public PackVersion? CompressionVersion { get; set; }

        /// <summary>
        /// Gets or sets the encryption version.
        /// </summary>
        /// <value>
        /// The encryption version.
        /// </value>
        [DataMember(Name = "EncryptionVersion")]
        public PackVersion? EncryptionVersion { get; set; }

        /// <summary>
        /// Gets or sets the file date time.
        /// </summary>
        /// <value>
        /// The file date time.
        /// </value>
        [DataMember(Name = "FileDateTime")]
        public DateTime FileDateTime { get; set; }

        /// <summary>
        /// Gets or sets the file size.
        /// </summary>
        /// <value>
        /// The file size.
        /// </value>
        [DataMember(Name = "FileSize")]
        public long FileSize { get; set; }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        [DataMember(Name = "FileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the search text built from the text file.
        /// </summary>
        /// <value>
        /// The search text.
        /// </value>
        [DataMember(Name = "SearchText")]
        public string SearchText { get; set; }

        /// <summary>
        /// Gets or sets the reading text built from the text file.
        /// </summary>
        /// <value>
        /// The reading text.
        /// </value>
        [DataMember(Name = "ReadingText")]
        public string ReadingText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is default.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is default; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Gets or sets the downloaded file path.
        /// </summary>
        /// <value>
        /// The downloaded file path.
        /// </value>
        [DataMember(Name = "DownloadedFilePath")]
        public string DownloadedFilePath { get; set; }
        #endregion Implementation of IBusinessObject

        /// <summary>
        /// Gets or sets the file content as text.
        /// </summary>
        /// <value>
        /// The file content as text.
        /// </value>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        string IDocumentTemplate.TextFileContent
        {
            get
            {
                // Null content reads back as an empty string, so the getter never returns null.
                if (FileContent != null)
                    return FileContent.GetString();

                return string.Empty;
            }

            set
            {
                // A null value becomes an empty byte array, not null, so content is never left
                // null after this setter runs.
                FileContent = (value == null
                    ? null
                    : value.ToBytes()) ?? new byte[]
                    {
                    };
            }
        }

        /// <summary>
        /// Gets or sets the file header as text.
        /// </summary>
        /// <value>
        /// The file header as text.
        /// </value>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        string IDocumentTemplate.TextFileHeader
        {
            get
            {
                if (FileHeader != null)
                    return FileHeader.GetString();

                return string.Empty;
            }

            set
            {
                // Unlike the content setter, a blank or whitespace header is stored as null.
                FileHeader = string.IsNullOrWhiteSpace(value)
                    ? null
                    : value.ToBytes();
            }
        }
    }
}
