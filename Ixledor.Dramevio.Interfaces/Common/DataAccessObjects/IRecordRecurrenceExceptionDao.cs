using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRecordRecurrenceExceptionDao : IBaseDataAccessObject<IRecordRecurrenceExceptionDto>
    {
            /// <summary>
        /// Fetches one exclusion by its own key through the same select procedure that Select uses
        /// with a different parameter.
        /// </summary>
        IRecordRecurrenceExceptionSelectDto SelectFirst(int id);
        /// <summary>
        /// Returns every exclusion for one schedule, identified by that schedule's id rather than
        /// by record and table.
        /// </summary>
        ICollection<IRecordRecurrenceExceptionSelectDto> Select(int recordRecurrenceId);
}
}
