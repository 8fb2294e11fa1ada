using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects
{
    public interface IDocumentRecordLinkDto : ICommonDataTransferObject
    {
        int DocumentId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        /// <summary>
        /// Marks the link to the document's primary record.
        /// </summary>
        bool IsPrimary { get; set; }
    }
}
