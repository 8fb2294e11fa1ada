namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects
{
    public interface ISearchResultApplicantDao
    {
    }
}
