using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRecordRecurrenceDao : IBaseDataAccessObject<IRecordRecurrenceDto>
    {
            /// <summary>
        /// Reads one schedule by its own id, using the same procedure as Select but passing only
        /// Id, so the procedure must accept either parameter set.
        /// </summary>
        IRecordRecurrenceSelectDto SelectFirst(int id);
        /// <summary>
        /// Lists every schedule attached to one record in one table; the order is recordId then
        /// tableId, unlike the retention policy lookup.
        /// </summary>
        ICollection<IRecordRecurrenceSelectDto> Select(int recordId, int tableId);
}
}
