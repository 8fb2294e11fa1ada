namespace Ixledor.Dramevio.Interfaces.Documents.BusinessLogic
{
    public interface IDocumentCacheSaveManager
    {
    }
}
