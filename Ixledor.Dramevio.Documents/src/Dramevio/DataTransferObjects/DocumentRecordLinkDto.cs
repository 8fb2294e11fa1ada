/*
 * Links one document to one record, identified by table id and record id, and marks whether that
 * link is the primary one.
 */
namespace Ixledor.Dramevio.DataTransferObjects;

using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

public class DocumentRecordLinkDto : CommonDataTransferObject, IDocumentRecordLinkDto
{
    #region Public Properties

    public int DocumentId { get; set; }

    /// <summary>
    /// A plain int here, whereas DocumentInputHelper reads link table ids as DramevioTableId
    /// values.
    /// </summary>
    public int TableId { get; set; }

    public int RecordId { get; set; }

    public bool IsPrimary { get; set; }

    #endregion
}
