using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IKpiTargetDao : IBaseDataAccessObject<IKpiTargetDto>
    {
            /// <summary>
        /// Shares ip_KpiTargetSelect with Select but passes only Id, so the other filters go unset
        /// and the first row returned is taken.
        /// </summary>
        IKpiTargetSelectDto SelectFirst(int id);
        /// <summary>
        /// Each filter is nullable; a null value is still sent as a parameter, and how it is
        /// treated as a filter is up to the procedure.
        /// </summary>
        ICollection<IKpiTargetSelectDto> Select(int? id, int? userId, byte? kpiTargetType);
}
}
