using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IUserCommissionRateDao : IBaseDataAccessObject<IUserCommissionRateDto>
    {
        /// <summary>
        /// A null id is sent as-is, which leaves filtering to the procedure's handling of a missing
        /// Id.
        /// </summary>
        ICollection<IUserCommissionRateSelectDto> Select(int? id);
    }
}
