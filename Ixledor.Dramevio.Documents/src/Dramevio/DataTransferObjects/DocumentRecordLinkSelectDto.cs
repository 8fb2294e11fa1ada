/*
 * Holds one selected document link row. It carries the link fields plus document, file, person,
 * company and permission columns drawn from both sides of the link.
 */
namespace Ixledor.Dramevio.DataTransferObjects;

using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

public class DocumentRecordLinkSelectDto : DocumentRecordLinkDto, IDocumentRecordLinkSelectDto
{
    #region Public Properties

    public int RecordType { get; set; }

    public bool IsDefault { get; set; }

    public string DocumentName { get; set; }

    /// <summary>
    /// Nullable file fields let a link row describe a document with no file.
    /// </summary>
    public int? DocumentFileId { get; set; }

    public string DocumentFileName { get; set; }

    public string LinkedPersonTitle { get; set; }

    public string LinkedPersonFirstName { get; set; }

    public string LinkedPersonMiddleName { get; set; }

    public string LinkedPersonLastName { get; set; }

    public string CompanyName { get; set; }
    public string JobTitle { get; set; }

    /// <summary>
    /// Nullable here, unlike the non-null FileSize on DocumentFileDto and DocumentSelectDto.
    /// </summary>
    public long? FileSize { get; set; }

    public int? PermissionGroupId { get; set; }

    #endregion
}
