namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IKeywordSearchItem
    {
        int KeywordId { get; set; }

        int RecordCount { get; set; }
    }
}
