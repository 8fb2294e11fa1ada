/*
 * Holds a document's own fields, such as its name, file naming, category, template, owner,
 * permission group and optional table and record reference, on top of the common inherited fields.
 */
namespace Ixledor.Dramevio.DataTransferObjects;

using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using Ixledor.Common.DataTransferObjects;

public class DocumentDto : CommonDataTransferObject, IDocumentDto
{
    #region Public Properties

    public string Name { get; set; }

    public string FileName { get; set; }

    public string FileExtension { get; set; }

    /// <summary>
    /// Nullable, so a document can exist with no file row attached.
    /// </summary>
    public int? DocumentFileId { get; set; }

    public int? CategoryListItemId { get; set; }

    public string Description { get; set; }

    public byte TemplateType { get; set; }

    public bool IsDefault { get; set; }

    public int? OwnerUserId { get; set; }

    /// <summary>
    /// Nullable; it holds a history row id and is null when no value is set.
    /// </summary>
    public int? CheckedOutDocumentActivityHistoryId { get; set; }

    public string OutlookId { get; set; }

    public int? PermissionGroupId { get; set; }

    /// <summary>
    /// Held as int? here, whereas DocumentFileDto types its TableId as the DramevioTableId enum.
    /// </summary>
    public int? TableId { get; set; }

    public int? RecordId { get; set; }

    #endregion
}
