using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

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
        /// <summary>
        /// The recordType defaults to null, and that null is bound as it is for the procedure to
        /// interpret.
        /// </summary>
        ICollection<IDataGroupSelectDto> Select(byte? recordType = null);
}
}
