/*
 * Holds one row returned by the activity history select procedure, adding document and file
 * columns on top of the history fields. The DAO maps each result row into this type.
 */
namespace Ixledor.Dramevio.DataTransferObjects;

using System;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

public class DocumentActivityHistorySelectDto : DocumentActivityHistoryDto, IDocumentActivityHistorySelectDto
{
    #region Public Properties

    public string Name { get; set; }

    public string Description { get; set; }

    public int RecordType { get; set; }

    public byte TemplateType { get; set; }

    public int? CategoryListItemId { get; set; }

    /// <summary>
    /// Nullable reference to a history row, held alongside the separate IsCheckedOut flag.
    /// </summary>
    public int? CheckedOutDocumentActivityHistoryId { get; set; }

    public bool IsCheckedOut { get; set; }

    public byte? CompressionVersion { get; set; }

    public byte? EncryptionVersion { get; set; }

    /// <summary>
    /// The file columns here are nullable, unlike the non-null FileDateTime on DocumentFileDto, so
    /// a row with no file can carry empty values.
    /// </summary>
    public DateTime? FileDateTime { get; set; }

    public int? VersionNumber { get; set; }

    public int? LatestVersionNumber { get; set; }

    public byte DocumentType { get; set; }

    #endregion
}
