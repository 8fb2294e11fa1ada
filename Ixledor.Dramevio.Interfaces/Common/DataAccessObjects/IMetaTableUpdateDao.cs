using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IMetaTableUpdateDao : IBaseDataAccessObject<IMetaTableUpdateDto>
    {
            /// <summary>
        /// Both filters are optional and passed through even when null; the method argument is
        /// named lastUpdatedDateTime but the procedure parameter is LastUpdateDateTime, and a
        /// rename must keep the procedure name.
        /// </summary>
        ICollection<IMetaTableUpdateSelectDto> Select(int? userId, DateTime? lastUpdatedDateTime);
}
}
