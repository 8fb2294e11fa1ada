using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects
{
    public interface IRecordGroupRadarNotificationLinkDao : IBaseDataAccessObject<IRecordGroupRadarNotificationLinkDto>
    {
            /// <summary>
        /// Selects the first.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        IRecordGroupRadarNotificationLinkSelectDto SelectFirst(int id);

        /// <summary>
        /// Select radar notification links.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="recordGroupId">The record group identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        ICollection<IRecordGroupRadarNotificationLinkSelectDto> Select(int? id = null, int? recordGroupId = null, int? userId = null);
}
}
