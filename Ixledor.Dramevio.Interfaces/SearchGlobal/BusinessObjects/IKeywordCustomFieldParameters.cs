using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IKeywordCustomFieldParameters
    {
        IList<ISearchUserField> UserFields { get; set; }

        IList<IKeywordSearchItems> KeywordsWithList { get; set; }

        IList<IKeywordSearchItems> KeywordsNotList { get; set; }
        string KeywordIds { get; set; }
        ISearchDateRange LastCvDateRange { get; set; }
    }
}
