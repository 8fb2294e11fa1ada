/*
 * Holds one document row as returned by a select. It extends the document fields with category,
 * checkout state, link counts, primary link, file data, extracted text and per-row RowNumber and
 * RecordCount values.
 */
namespace Ixledor.Dramevio.DataTransferObjects;

using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using System;

public class DocumentSelectDto : DocumentDto, IDocumentSelectDto
{
    #region Public Properties

    public int RecordType { get; set; }

    public int? PrimaryTableId { get; set; }

    public int? PrimaryRecordId { get; set; }

    public string CategoryName { get; set; }

    public int? CategoryColour { get; set; }


    /// <summary>
    /// The checkout columns are nullable or reference types, so a document that is not checked out
    /// can leave them empty.
    /// </summary>
    public int? CheckedOutUserId { get; set; }

    public DateTime? CheckedOutDateTime { get; set; }

    public string CheckedOutUserFirstName { get; set; }

    public string CheckedOutUserLastName { get; set; }

    /// <summary>
    /// MainLinkCount and MinorLinkCount are non-null ints and read as 0 when nothing assigns them.
    /// </summary>
    public int MainLinkCount { get; set; }

    public int MinorLinkCount { get; set; }

    public string CheckedOutMachineName { get; set; }
        
    public string CheckedOutLocalFilePath { get; set; }

    public bool IsCheckedOut { get; set; }

    public int DocumentRecordLinkId { get; set; }

    /// <summary>
    /// Describes the link identified by DocumentRecordLinkId, which is a different value from the
    /// PrimaryTableId and PrimaryRecordId pair above.
    /// </summary>
    public bool IsPrimary { get; set; }

    public byte? CompressionVersion { get; set; }

    public byte? EncryptionVersion { get; set; }

    public DateTime? FileDateTime { get; set; }

    /// <summary>
    /// FileHeader and FileContent can be null when a select leaves them unset.
    /// </summary>
    public byte[] FileHeader { get; set; }

    public byte[] FileContent { get; set; }

    public int RowNumber { get; set; }

    public int RecordCount { get; set; }

    public string SearchText { get; set; }

    public string ReadingText { get; set; }

    public DateTime? PostedDateTime { get; set; }

    /// <summary>
    /// Non-null while FileDateTime is nullable, so a row without a file keeps FileSize at its
    /// default of 0 unless it is assigned.
    /// </summary>
    public long FileSize { get; set; }

    #endregion
}
