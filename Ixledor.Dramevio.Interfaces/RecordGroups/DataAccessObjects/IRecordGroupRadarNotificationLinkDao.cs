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
}
}
