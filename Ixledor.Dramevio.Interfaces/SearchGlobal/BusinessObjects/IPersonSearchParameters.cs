namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IPersonSearchParameters
    {
        ITextSearchOptionString Name { get; set; }
        ISearchDateRange LastContactedDate { get; set; }
        ISearchDateRange BirthDate { get; set; }
    }
}
