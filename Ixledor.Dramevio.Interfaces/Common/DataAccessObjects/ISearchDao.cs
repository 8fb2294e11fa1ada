using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ISearchDao : IBaseDataAccessObject<ISearchDto>
    {
            /// <summary>
        /// Returns the first row of ip_SearchSelect for the given id, passing the current user's id
        /// so the procedure can apply its own user rules.
        /// </summary>
        ISearchSelectDto SelectFirst(int id, bool includeDefinition);
        /// <summary>
        /// Takes no parameters, so whatever the procedure removes is chosen entirely on the
        /// database side.
        /// </summary>
        bool DeleteWithNoResults();
        /// <summary>
        /// Hands the results held under tempSearchId to searchId; deleteResults is passed through
        /// for the procedure to act on.
        /// </summary>
        bool SaveSearchResults(int searchId, int modifiedUserId, int tempSearchId, int searchTableNumber, bool deleteResults);
        /// <summary>
        /// Changes only the name and modifier, leaving the other fields as they are, unlike a full
        /// Update.
        /// </summary>
        bool SearchNameUpdate(int id, int modifiedUserId, string name);
        /// <summary>
        /// Same procedure as SelectFirst but with no Id, so the null filters are passed straight
        /// through and every row returned is kept.
        /// </summary>
        ICollection<ISearchSelectDto> Select(int? ownerUserId, int? tableId, int? resultTableId, int? resultRecordId, int? linkedTableId = null, int? linkedRecordId = null, bool includeDefinition = false);
    }
}
