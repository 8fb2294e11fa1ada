using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using System;
using System.IO;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.DocumentTemplates;
using Ixledor.Common.Lib.Infrastructure.BinaryData;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Provides helper methods and properties to work with <code>DocumentActivityHistory</code>
    /// </summary>
    public class DocumentActivityHistory : CommonBusinessObject, IDocumentActivityHistory
    {
        #region Implementation of IBusinessObject

        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        /// <value>The document id.</value>
        public int DocumentId { get; set; }

        /// <summary>
        /// Gets or sets the type of the activity.
        /// </summary>
        /// <value>The type of the activity.</value>
        public DocumentActivityType ActivityType { get; set; }

        /// <summary>
        /// Gets or sets the details.
        /// </summary>
        /// <value>The details.</value>
        public string Details { get; set; }

        /// <summary>
        /// Gets or sets the name of the machine.
        /// </summary>
        /// <value>The name of the machine.</value>
        public string MachineName { get; set; }

        /// <summary>
        /// Gets or sets the local file path.
        /// </summary>
        /// <value>The local file path.</value>
        public string LocalFilePath { get; set; }

        /// <summary>
        /// Gets or sets the document file ID.
        /// </summary>
        /// <value>The document file ID.</value>
        public int? DocumentFileId { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the Document Type.
        /// </summary>
        /// <value>Document, DocumentFile, Template, etc.</value>
        public DocumentType RecordType { get; set; }

        /// <summary>
        /// Gets or sets the type of the template.
        /// </summary>
        /// <value>
        /// The type of the template.
        /// </value>
        public DocumentTemplateType TemplateType { get; set; }

        /// <summary>
        /// Gets or sets the category list item id.
        /// </summary>
        /// <value>
        /// The category list item id.
        /// </value>
        public int? CategoryListItemId { get; set; }

        /// <summary>
        /// Gets or sets the overridden parent's checked out activity history id.
        /// </summary>
        /// <value>
        /// The checked out document activity history id.
        /// </value>
        public int? CheckedOutDocumentActivityHistoryId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is checked out.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is checked out; otherwise, <c>false</c>.
        /// </value>
        public bool IsCheckedOut { get; set; }

        /// <summary>
        /// Gets or sets the compression version.
        /// </summary>
        /// <value>The compression version.</value>
        public PackVersion? CompressionVersion { get; set; }

        /// <summary>
        /// Gets or sets the encryption version.
        /// </summary>
        /// <value>The encryption version.</value>
        public PackVersion? EncryptionVersion { get; set; }

        /// <summary>
        /// Gets or sets the file date time.
        /// </summary>
        /// <value>The file date time.</value>
        public DateTime? FileDateTime { get; set; }

        /// <summary>
        /// Gets or sets the version number.
        /// </summary>
        /// <value>The version number.</value>
        public int? VersionNumber { get; set; }

        /// <summary>
        /// Gets or sets the latest version number.
        /// </summary>
        /// <value>The latest version number.</value>
        public int? LatestVersionNumber { get; set; }

        #endregion Implementation of IBusinessObject

        #region Additional Properties

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
        {
            get
            {
                // Null and empty paths both yield null rather than an empty name, so callers can
                // test this property for null alone.
                if (!string.IsNullOrEmpty(LocalFilePath))
                {
                    // Only the last path segment is returned, for example "C:\Docs\Report.docx"
                    // gives "Report.docx"; the file does not have to exist.
                    return Path.GetFileName(LocalFilePath);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [local file exists].
        /// </summary>
        /// <value><c>true</c> if [local file exists]; otherwise, <c>false</c>.</value>
        public bool LocalFileExists
        {
            // The empty check comes first because the empty path never reaches the disk lookup;
            // any path the process cannot read or find reports false instead of throwing.
            get
            {
                // This checks the disk on every read, so the result can change between two reads
                // of the same instance.
                return !string.IsNullOrEmpty(LocalFilePath) && File.Exists(LocalFilePath);
            }
        }

        /// <summary>
        /// Gets or sets the Document Type.
        /// </summary>
        /// <value>Document, DocumentFile, Template, etc.</value>
        public DocumentType DocumentType { get; set; }

        #endregion Additional Properties
    }
}
