/*
 * Holds one document record for data-contract transfer. It combines the stored document columns,
 * values fetched alongside them (category, links, check-out details, file metadata) and in-memory
 * file bytes. The FileName setter is the only place FileExtension changes, so the two stay in
 * step. Read-only properties derive flags from ids and counts. The text properties read the byte
 * arrays as strings only for text templates. GetXElementRow writes a subset of the stored columns
 * as attributes of one XML "Row" element.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.DocumentTemplates;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// The Business Object for the Document
    /// </summary>
    [DataContract]
    public class Document : CommonBusinessObject, IDocument
    {
        #region Common Data Members

        /// <summary>
        /// Backing field, so that every assignment to FileName, including one made while
        /// deserializing, goes through the setter that fixes FileExtension.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Document name
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// The display name of the file
        /// </summary>
        [DataMember(Name = "FileName")]
        public string FileName
        {
            get => _fileName;
            set
            {
                var fileName = value;

                // A null name counts as length 0 here and is stored as null. Only names longer
                // than 260 characters go through the helper, with 115 as its argument; a name of
                // exactly 260 is kept unchanged.
                if ((fileName ?? "").Length > 260)
                {
                    // Just trim it down to a more sensible amount if overall length > 260
                    fileName = Common.Lib.Helpers.FileIoHelper.RemoveInvalidCharactersFromFileName(fileName, 115);
                }

                _fileName = fileName;

                // FileExtension has no DataMember, so it is rebuilt here from the FileName member
                // on deserialization. For example, "cv.docx" gives ".docx", a name without a dot
                // gives an empty string, and null gives null.
                FileExtension = Path.GetExtension(_fileName);
            }
        }

        /// <summary>
        /// The extension of the file
        /// </summary>
        public string FileExtension { get; private set; }

        /// <summary>
        /// Document File ID
        /// </summary>
        [DataMember(Name = "DocumentFileId")]
        public int? DocumentFileId { get; set; }

        /// <summary>
        /// CategoryListItem ID
        /// </summary>
        [DataMember(Name = "CategoryListItemId")]
        public int? CategoryListItemId { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember(Name = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// The type of template used to construct the document
        /// </summary>
        [DataMember(Name = "TemplateType")]
        public DocumentTemplateType TemplateType { get; set; }

        /// <summary>
        /// Default Document flag - defaults to false
        /// </summary>
        [DataMember(Name = "IsDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// User who owns this document
        /// </summary>
        [DataMember(Name = "OwnerUserId")]
        public int? OwnerUserId { get; set; }

        /// <summary>
        /// Document Activity History ID if this document is checked out to the activity.
        /// The user/machine records the check out occured should rightly be on the
        /// activity, and so through this ID, can still be retrieved from the business object.
        /// </summary>
        [DataMember(Name = "CheckedOutDocumentActivityHistoryId")]
        public int? CheckedOutDocumentActivityHistoryId { get; set; }

        /// <summary>
        /// Outlook id - this is the outlook email ID
        /// </summary>
        [DataMember(Name = "OutlookId")]
        public string OutlookId { get; set; }

        /// <summary>
        /// The permission group which is used to check authorisation permissions of user for this document.
        /// </summary>
        [DataMember(Name = "PermissionGroupId")]
        public int? PermissionGroupId { get; set; }

        [DataMember(Name = "FileSize")]
        public long FileSize { get; set; }

        [DataMember(Name = "TableId")]
        public DramevioTableId? TableId { get; set; }

        [DataMember(Name = "RecordId")]
        public int? RecordId { get; set; }

        /// <summary>
        /// Read from the static user proxy on each access, so a user must be set on that proxy
        /// before this or IsCheckedOutByCurrentUser is read.
        /// </summary>
        public int CurrentUserId => StaticUserProxy.UserProxy.User.Id;

        #endregion

        #region Fetched Data Members

        [DataMember(Name = "PrimaryTableId")]
        public DramevioTableId? PrimaryTableId { get; set; }

        [DataMember(Name = "PrimaryRecordId")]
        public int? PrimaryRecordId { get; set; }

        [DataMember(Name = "CategoryName")]
        public string CategoryName { get; set; }

        [DataMember(Name = "CategoryColour")]
        public int? CategoryColour { get; set; }

        [DataMember(Name = "CheckedOutUserId")]
        public int? CheckedOutUserId { get; set; }

        [DataMember(Name = "MainLinkCount")]
        public int MainLinkCount { get; set; }

        [DataMember(Name = "MinorLinkCount")]
        public int MinorLinkCount { get; set; }

        public bool HasMainLinks => MainLinkCount > 0;

        public bool HasMinorLinks => MinorLinkCount > 0;

        [DataMember(Name = "CheckedOutDateTime")]
        public DateTime? CheckedOutDateTime { get; set; }

        [DataMember(Name = "CheckedOutUserFirstName")]
        public string CheckedOutUserFirstName { get; set; }

        [DataMember(Name = "CheckedOutUserLastName")]
        public string CheckedOutUserLastName { get; set; }

        public string CheckedOutUserFullName =>
            Common.Lib.Helpers.PersonNameHelper.FullName(CheckedOutUserFirstName, CheckedOutUserLastName);

        [DataMember(Name = "CheckedOutMachineName")]
        public string CheckedOutMachineName { get; set; }

        [DataMember(Name = "CheckedOutLocalFilePath")]
        public string CheckedOutLocalFilePath { get; set; }

        [DataMember(Name = "LocalFilePath")]
        public string LocalFilePath { get; set; }

        /// <summary>
        /// A null CheckedOutUserId makes the lifted comparison false, so a document with no
        /// check-out user reads as not checked out; 0 or a negative id also reads as not checked
        /// out.
        /// </summary>
        public bool IsCheckedOut => CheckedOutUserId > 0;

        /// <summary>
        /// Null never equals the current user's id, so an unchecked-out document gives false.
        /// </summary>
        public bool IsCheckedOutByCurrentUser => CheckedOutUserId == CurrentUserId;

        [DataMember(Name = "DocumentRecordLinkId")]
        public int DocumentRecordLinkId { get; set; } 
        
        /// <summary>
        /// True only when the document has a template type other than None and also has an owner. A
        /// template with no owner is not personal.
        /// </summary>
        public bool IsPersonalTemplate =>
            TemplateType != DocumentTemplateType.None && OwnerUserId != null;

        [DataMember(Name = "IsPrimary")]
        public bool IsPrimary { get; set; }

        [DataMember(Name = "CompressionVersion")]
        public Common.Lib.Infrastructure.BinaryData.PackVersion? CompressionVersion { get; set; }

        [DataMember(Name = "EncryptionVersion")]
        public Common.Lib.Infrastructure.BinaryData.PackVersion? EncryptionVersion { get; set; }

        [DataMember(Name = "FileDateTime")]
        public DateTime? FileDateTime { get; set; }

        /// <summary>
        /// FileHeader, FileContent, FileContentBase64, RowNumber, RecordCount and PostedDateTime
        /// carry no DataMember, so data-contract serialization leaves them out and they exist only
        /// in memory.
        /// </summary>
        public byte[] FileHeader { get; set; }

        public byte[] FileContent { get; set; }

        public string FileContentBase64 { get; set; }

        [DataMember(Name = "SearchText")]
        public string SearchText { get; set; }

        [DataMember(Name = "ReadingText")]
        public string ReadingText { get; set; }

        [DataMember(Name = "RecordType")]
        public DocumentType RecordType { get; set; }

        public int RowNumber { get; set; }

        public int RecordCount { get; set; }

        public DateTime? PostedDateTime { get; set; }

        /// <summary>
        /// Both a missing id and an id of 0 or less count as having no file.
        /// </summary>
        public bool HasDocumentFile => DocumentFileId.HasValue && DocumentFileId > 0;

        /// <summary>
        /// Falls back to SearchText only when ReadingText is null; an empty ReadingText still wins.
        /// </summary>
        public string DocumentText => ReadingText ?? SearchText;

        public string TextFileContent
        {
            get
            {
                // Both FileText and ReportText templates expose content as text. Other template
                // types return null whether or not bytes are present.
                if (TemplateType != DocumentTemplateType.FileText &&
                    TemplateType != DocumentTemplateType.ReportText)
                {
                    return null;
                }

                // For a text template with no bytes the result is an empty string rather than
                // null, which lets callers tell "text template, no content" apart from "not a text
                // template".
                return FileContent == null
                    ? string.Empty
                    : ByteExtension.GetString(FileContent);
            }
            // The setter does not check TemplateType. Null, empty or whitespace-only text clears
            // FileContent to null, so writing "  " and reading back gives an empty string.
            set => FileContent =
                string.IsNullOrWhiteSpace(value) ? null : StringExtension.ToBytes(value);
        }

        public string TextFileHeader
        {
            get
            {
                // Unlike TextFileContent, only FileText exposes the header as text; a ReportText
                // document returns null here.
                if (TemplateType != DocumentTemplateType.FileText)
                {
                    return null;
                }

                return FileHeader == null
                    ? string.Empty
                    : ByteExtension.GetString(FileHeader);
            }
            // Behaves like the TextFileContent setter: null or whitespace-only text clears
            // FileHeader instead of storing bytes.
            set => FileHeader =
                string.IsNullOrWhiteSpace(value) ? null : StringExtension.ToBytes(value);
        }

        /// <summary>
        /// Get a file attachment instance from the document
        /// </summary>
        /// <returns>the file attachment</returns>
        public IFileAttachment ToFileAttachment()
        {
            // Passes this document instance itself to the attachment constructor.
            return new FileAttachment(this);
        }

        #endregion

        #region Methods / Functions
        /// <summary>
        /// Serializes the object in a row format element
        /// </summary>
        /// <returns> the xelement which self represents the collection</returns>
        public XElement GetXElementRow()
        {
            // Writes the base audit fields and the document's own columns from Name to OutlookId,
            // with FileExtension taken from the derived value. PermissionGroupId, FileSize,
            // TableId, RecordId and all fetched members are not written.
            return new XElement("Row",
                XmlParameterHelper.GetXAttribute("Id", Id),
                XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus),
                XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
                XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
                XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
                XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
                XmlParameterHelper.GetXAttribute("Name", Name),
                XmlParameterHelper.GetXAttribute("FileName", FileName),
                XmlParameterHelper.GetXAttribute("FileExtension", FileExtension),
                XmlParameterHelper.GetXAttribute("DocumentFileId", DocumentFileId),
                XmlParameterHelper.GetXAttribute("CategoryListItemId", CategoryListItemId),
                XmlParameterHelper.GetXAttribute("Description", Description),
                XmlParameterHelper.GetXAttribute("TemplateType", TemplateType),
                XmlParameterHelper.GetXAttribute("IsDefault", IsDefault),
                XmlParameterHelper.GetXAttribute("OwnerUserId", OwnerUserId),
                XmlParameterHelper.GetXAttribute("CheckedOutDocumentActivityHistoryId", CheckedOutDocumentActivityHistoryId),
                XmlParameterHelper.GetXAttribute("OutlookId", OutlookId)
            );
        }
        #endregion
    }
}
