using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IDataGroupDao : IBaseDataAccessObject<IDataGroupDto>
    {
            IDataGroupSelectDto SelectFirst(int id);
        /// <summary>
        /// Returns a single combined result describing a user's data group data, built from the
        /// first row the procedure returns.
        /// </summary>
        IDataGroupUserDataSelectDto SelectDataForUser(int userId);
}
}
