using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects
{
    public interface IKeywordRelationshipDao : IBaseDataAccessObject<IKeywordRelationshipDto>
    {
            /// <summary>
        /// This method selects a keyword relationship by Id
        /// </summary>
        /// <returns>The first matching IKeywordRelationshipSelectDto</returns>
        IKeywordRelationshipSelectDto SelectFirst(int id);

        /// <summary>
        /// This method selects the first, last, successors, predecessors or all keyword relationships
        /// </summary>
        /// <param name="keywordId">The Id of the Keyword</param>
        /// <param name="hierarchy">A single digit representing keyword relationship selecting scenario</param>
        /// <returns> A collection of IKeywordRelationshipSelectDto</returns>
        ICollection<IKeywordRelationshipSelectDto> Select(int? keywordId = null, byte hierarchy = 0);
}
}
