namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects
{
    public interface IKeywordCategoryView
    {
    }
}
