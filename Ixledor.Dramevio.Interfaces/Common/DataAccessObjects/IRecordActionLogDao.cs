using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRecordActionLogDao : IBaseDataAccessObject<IRecordActionLogDto>
    {
            /// <summary>
        /// Nullable filters are passed as they are, so a null reaches the procedure as an unset
        /// parameter; verifiedState and isReadyForDeletion are always sent.
        /// </summary>
        ICollection<IRecordActionLogSelectDto> Select(int? tableId, int? recordId, int? actionType, byte verifiedState, bool isReadyForDeletion, int? actionedUserId);
}
}
