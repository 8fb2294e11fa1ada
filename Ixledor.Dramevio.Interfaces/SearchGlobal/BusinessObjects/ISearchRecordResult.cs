namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchRecordResult
    {
    }
}
