using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessLogic
{
    public interface ISearchGlobalManager
    {
            /// <summary>
        /// Looks records up by a comma list of IDs within a single table. Nothing is filtered by
        /// text, rank or user.
        /// </summary>
        ICollection<ISearchGlobal> SelectBasic(DramevioTableId tableId, IEnumerable<int> recordIdList);
}
}
