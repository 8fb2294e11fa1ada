using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic
{
    public interface IKeywordRelationshipManager : IBaseBusinessObjectManager<IKeywordRelationship>
    {
            /// <summary>
        /// Links under this parent that match none of the supplied entries are queued for deletion,
        /// the supplied entries are queued for create or update, and one commit applies both. The
        /// return value is the result of that commit.
        /// </summary>
        bool SetChildKeywords(IEnumerable<IKeywordRelationship> childKeywords, int parentKeywordId, string parentKeywordName = null);
        /// <summary>
        /// Returns a new list, so a caller that changes it does not change Items. A keyword with no
        /// children gives an empty list.
        /// </summary>
        IEnumerable<IKeywordRelationship> GetRelationshipsForKeywordById(int keywordId);
}
}
