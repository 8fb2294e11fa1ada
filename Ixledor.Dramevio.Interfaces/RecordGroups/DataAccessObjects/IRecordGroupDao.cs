using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects
{
    public interface IRecordGroupDao : IBaseDataAccessObject<IRecordGroupDto>
    {
            /// <summary>
        /// Returns the first row for the group id, filtered by the current user as owner unless
        /// noUserId is set.
        /// </summary>
        IRecordGroupSelectDto SelectFirst(int id, bool noUserId = false);
}
}
