using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IDocumentCacheLog
    {
        List<IDocument> Documents { get; set; }
        List<IDocument> CommittedDocuments { get; set; }
        List<IDocumentRecordLink> DocumentLinks { get; set; }
        List<IDocumentFile> DocumentFiles { get; set; }
    }
}
