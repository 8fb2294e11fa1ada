using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IInterviewTimeSlotDao : IBaseDataAccessObject<IInterviewTimeSlotDto>
    {
            /// <summary>
        /// Returns the first row for the given slot id from the same procedure that Select uses.
        /// The procedure is told which lookup to run only by which parameter is sent.
        /// </summary>
        IInterviewTimeSlotSelectDto SelectFirst(int id);
        /// <summary>
        /// Lists the slots for one job by sending JobId and FromDateTime to the shared select procedure.
        /// </summary>
        ICollection<IInterviewTimeSlotSelectDto> Select(int jobId, DateTime? fromDateTime);
}
}
