using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects
{
    public interface IDocumentDto : ICommonDataTransferObject
    {
        string Name { get; set; }
        string FileName { get; set; }
        int? DocumentFileId { get; set; }
        int? CategoryListItemId { get; set; }
        string Description { get; set; }
        byte TemplateType { get; set; }
        bool IsDefault { get; set; }
        int? OwnerUserId { get; set; }
        /// <summary>
        /// Points to the activity history entry that holds the checkout.
        /// </summary>
        int? CheckedOutDocumentActivityHistoryId { get; set; }
        string OutlookId { get; set; }
        /// <summary>
        /// TableId and RecordId together name the record the document belongs to; both are nullable.
        /// </summary>
        int? TableId { get; set; }
        int? RecordId { get; set; }
        int? PermissionGroupId { get; set; }
        string FileExtension { get; set; }
    }
}
