using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface INameHistoryDao : IBaseDataAccessObject<INameHistoryDto>
    {
            /// <summary>
        /// Returns the first row the shared select procedure yields for this id.
        /// </summary>
        INameHistorySelectDto SelectFirst(int id);
        /// <summary>
        /// The parameter order here, record then table, is the reverse of
        /// MarketingPreferenceDao.Select, so positional callers must match this signature.
        /// </summary>
        ICollection<INameHistorySelectDto> Select(int? recordId = null, int? tableId = null);
}
}
