using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects
{
    public interface ISearchGlobalDao : IDataAccessObject
    {
            /// <summary>
        /// recordIdList is a single string parsed by the procedure, so its format must match what
        /// ip_SearchGlobalBasicSelect expects.
        /// </summary>
        ICollection<ISearchGlobalSelectDto> SelectBasic(int tableId, string recordIdList);
        /// <summary>
        /// tableIds is one string handed to the procedure whole, not a list. Defaults return at
        /// most 10 rows with rank 0 or above and leave out inactive records.
        /// </summary>
        ICollection<ISearchGlobalSelectDto> Select(string tableIds, int? id = null, string name = null, string emailAddress = null, string domain = null, string telephone = null, string telephoneStart = null, string reference = null, int maxRows = 10, int? createdUserId = null, int minRank = 0, bool includeInactiveRecords = false, bool excludeCustomer = false, bool excludeSuppliers = false, bool excludeUmbrella = false, bool excludeAgencies = false, bool excludeCompetitors = false);
    }
}
