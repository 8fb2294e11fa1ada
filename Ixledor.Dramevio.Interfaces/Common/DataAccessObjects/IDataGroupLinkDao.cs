using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IDataGroupLinkDao : IBaseDataAccessObject<IDataGroupLinkDto>
    {
            /// <summary>
        /// Returns the first row the select procedure yields for this ID, sharing the procedure
        /// used by the filtered Select.
        /// </summary>
        IDataGroupLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Every filter is always sent, null when omitted, so the procedure sees the same parameter
        /// set on each call; recordIdList passes through as one string unchanged.
        /// </summary>
        ICollection<IDataGroupLinkSelectDto> Select(int? dataGroupId = null, int? tableId = null, string recordIdList = null);
}
}
