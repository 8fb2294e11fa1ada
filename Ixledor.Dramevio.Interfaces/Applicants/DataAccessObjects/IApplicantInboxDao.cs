using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects
{
    public interface IApplicantInboxDao : IBaseDataAccessObject<IApplicantInboxDto>
    {
        /// <summary>
        /// Reads a single inbox entry by id through the same select procedure, so it does not pass
        /// the current user or any list filter.
        /// </summary>
        IApplicantInboxSelectDto SelectFirst(int id);
        /// <summary>
        /// Listing filters for the inbox; the current user id is always sent so that JustMine can
        /// be applied by the procedure.
        /// </summary>
        ICollection<IApplicantInboxSelectDto> Select(int? id, byte? status, string name = null, DateTime? fromDate = null, DateTime? toDate = null, bool justMine = false, bool showProcessed = false);
        /// <summary>
        /// Records the current user as the processor and returns the refreshed row, so the caller
        /// gets the state the procedure left behind.
        /// </summary>
        IApplicantInboxSelectDto SetProcessingState(int id, byte status, int? personId = null);
    }
}
