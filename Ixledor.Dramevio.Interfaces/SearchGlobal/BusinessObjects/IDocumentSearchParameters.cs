namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IDocumentSearchParameters : IBaseSearchParameters
    {
    }
}
