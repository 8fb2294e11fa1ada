using System;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic
{
    public interface IKeywordAliasManager : IBaseBusinessObjectManager<IKeywordAlias>
    {
            bool UpdateAliasNamesForKeyword(int keywordId, IEnumerable<string> names);
        bool IsAliasFilterMatched(int keywordId, string filterText);
        /// <summary>
        /// The first alias with this name across all keywords is returned, ignoring case.
        /// </summary>
        IKeywordAlias ItemByName(string name);

        IList<IKeywordAlias> Where(Func<IKeywordAlias, bool> predicate);
}
}
