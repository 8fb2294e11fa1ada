using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IKeywordCustomFieldParameters
    {
        IList<ISearchUserField> UserFields { get; set; }

        IList<IKeywordSearchItems> KeywordsWithList { get; set; }

        IList<IKeywordSearchItems> KeywordsNotList { get; set; }
        string KeywordIds { get; set; }
        ISearchDateRange LastCvDateRange { get; set; }
            string KeywordSql(DramevioTableId tableId, bool? isFirst = null);
        /// <summary>
        /// Anything other than Not, including null or Or, is reduced to And.
        /// </summary>
        SearchValueType? SearchKeywordOption { get; }
        string UserFieldSql(DramevioTableId tableId, bool? isFirst = null);
        string CvTextSqlFirst { get; }
        string CvTextSqlNext { get; }
        SearchAndOrOption SearchAndOrOption { get; }
}
}
