using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IFullTextBuzzWordDao : IBaseDataAccessObject<IFullTextBuzzWordDto>
    {
            /// <summary>
        /// idList is passed unchanged as one string, so its format must match what the bulk
        /// procedure parses.
        /// </summary>
        bool BulkUpdate(string idList, DateTime? searchDataLastUpdateDateTime);
}
}
