using System;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Lib.DocumentTemplates;
namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IDocument : ICommonBusinessObject
    {
            string LocalFilePath { get; set; }
        string ReadingText { get; set; }
        int? RecordId { get; set; }
        DocumentType RecordType { get; set; }
        string SearchText { get; set; }
        DramevioTableId? TableId { get; set; }
        /// <summary>
        /// Document File ID
        /// </summary>
        int? DocumentFileId { get; set; }
        DateTime? FileDateTime { get; set; }
        /// <summary>
        /// Get a file attachment instance from the document
        /// </summary>
        /// <returns>the file attachment</returns>
        IFileAttachment ToFileAttachment();
        byte[] FileContent { get; set; }
        /// <summary>
        /// Document name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// CategoryListItem ID
        /// </summary>
        int? CategoryListItemId { get; set; }
        /// <summary>
        /// The display name of the file
        /// </summary>
        string FileName { get; set; }
        /// <summary>
        /// The extension of the file
        /// </summary>
        string FileExtension { get; }
        /// <summary>
        /// Description
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// The type of template used to construct the document
        /// </summary>
        DocumentTemplateType TemplateType { get; set; }
        /// <summary>
        /// Default Document flag - defaults to false
        /// </summary>
        bool IsDefault { get; set; }
        /// <summary>
        /// User who owns this document
        /// </summary>
        int? OwnerUserId { get; set; }
        /// <summary>
        /// Document Activity History ID if this document is checked out to the activity.
        /// The user/machine records the check out occured should rightly be on the
        /// activity, and so through this ID, can still be retrieved from the business object.
        /// </summary>
        int? CheckedOutDocumentActivityHistoryId { get; set; }
        /// <summary>
        /// Outlook id - this is the outlook email ID
        /// </summary>
        string OutlookId { get; set; }
        /// <summary>
        /// The permission group which is used to check authorisation permissions of user for this document.
        /// </summary>
        int? PermissionGroupId { get; set; }
        long FileSize { get; set; }
        DramevioTableId? PrimaryTableId { get; set; }
        int? PrimaryRecordId { get; set; }
        byte[] FileHeader { get; set; }
        PackVersion? EncryptionVersion { get; set; }
        PackVersion? CompressionVersion { get; set; }
        int DocumentRecordLinkId { get; set; }
        int? CheckedOutUserId { get; set; }
        string CheckedOutUserFirstName { get; set; }
        string CheckedOutUserLastName { get; set; }
        string CheckedOutLocalFilePath { get; set; }
        string CheckedOutMachineName { get; set; }
        DateTime? CheckedOutDateTime { get; set; }
        /// <summary>
        /// A null CheckedOutUserId compares as false, so a document with no check-out user is not
        /// checked out; zero is also treated as not checked out.
        /// </summary>
        bool IsCheckedOut { get; }
        bool IsPrimary { get; set; }
}
}
