using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects
{
    public interface IRecordGroupUserLinkDao : IBaseDataAccessObject<IRecordGroupUserLinkDto>
    {
            /// <summary>
        /// Select record group user links.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="recordGroupId">The record group identifier.</param>
        /// <returns></returns>
        ICollection<IRecordGroupUserLinkSelectDto> Select(int? id = null, int? recordGroupId = null);
        /// <summary>
        /// Updates the hidden state.
        /// </summary>
        /// <param name="recordGroupId">The record group identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="isHidden">if set to <c>true</c> [is hidden].</param>
        /// <returns></returns>
        bool UpdateHiddenState(int recordGroupId, int userId, bool isHidden);
}
}
