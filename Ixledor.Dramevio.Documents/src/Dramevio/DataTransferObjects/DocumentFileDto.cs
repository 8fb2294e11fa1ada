/*
 * Holds a stored document file, with its raw header and content bytes, compression and encryption
 * versions, timestamp, size, extracted text and the optional table and record it belongs to.
 */
namespace Ixledor.Dramevio.DataTransferObjects;

using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

public class DocumentFileDto : CommonDataTransferObject, IDocumentFileDto
{
    #region Public Properties

    /// <summary>
    /// FileContent and FileHeader are separate byte arrays, and either can be null independently.
    /// </summary>
    public byte[] FileContent { get; set; }

    public byte[] FileHeader { get; set; }

    public int DocumentId { get; set; }

    /// <summary>
    /// Both version bytes are nullable, so a file can record no compression or encryption version.
    /// </summary>
    public byte? CompressionVersion { get; set; }

    public byte? EncryptionVersion { get; set; }

    public DateTime FileDateTime { get; set; }

    public long FileSize { get; set; }

    public string SearchText { get; set; }

    public string ReadingText { get; set; }

    public bool IsDefault { get; set; }

    /// <summary>
    /// Typed as the DramevioTableId enum, so it holds a named table value rather than a raw int.
    /// </summary>
    public DramevioTableId TableId { get; set; }

    public int? RecordId { get; set; }

    #endregion
}
