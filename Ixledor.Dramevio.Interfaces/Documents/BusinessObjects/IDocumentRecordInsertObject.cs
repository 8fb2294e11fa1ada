namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IDocumentRecordInsertObject
    {
    }
}
