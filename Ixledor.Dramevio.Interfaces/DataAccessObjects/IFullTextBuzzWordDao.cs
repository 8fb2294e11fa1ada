using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IFullTextBuzzWordDao : IBaseDataAccessObject<IFullTextBuzzWordDto>
    {
            /// <summary>
        /// idList is passed unchanged as one string, so its format must match what the bulk
        /// procedure parses.
        /// </summary>
        bool BulkUpdate(string idList, DateTime? searchDataLastUpdateDateTime);
        /// <summary>
        /// By default all buzzwords are returned; passing true asks the procedure for only those
        /// still waiting for a search data update.
        /// </summary>
        ICollection<IFullTextBuzzWordSelectDto> Select(bool pendingUpdateOnly = false);
}
}
