namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects
{
    public interface ISearchResultContactDao
    {
    }
}
