namespace Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects
{
    public interface IDocumentActivityHistory
    {
    }
}
