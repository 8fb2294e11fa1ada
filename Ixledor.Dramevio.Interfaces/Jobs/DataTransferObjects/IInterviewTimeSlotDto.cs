using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IInterviewTimeSlotDto : ICommonDataTransferObject
    {
            int JobId { get; set; }
        string LocationName { get; set; }
        int? LocationAddressId { get; set; }
        int InterviewCompanyContactId { get; set; }
        /// <summary>
        /// The slot runs from DateTimeFrom to DateTimeTo. Nothing here checks that the order is
        /// right.
        /// </summary>
        DateTime DateTimeFrom { get; set; }
        DateTime DateTimeTo { get; set; }
        /// <summary>
        /// The number of candidates the slot can hold. Compare with AllocatedCount on the select
        /// record.
        /// </summary>
        int NumberOfCandidates { get; set; }
}
}
