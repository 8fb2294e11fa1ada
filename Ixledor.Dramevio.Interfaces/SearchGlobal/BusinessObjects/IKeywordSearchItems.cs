using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IKeywordSearchItems
    {
        int KeywordId { get; set; }

        string Name { get; set; }

        IList<IKeywordSearchItem> Keywords { get; set; }

        int RecordCount { get; set; }
    }
}
