using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IInterviewTimeSlotSelectDto : ICommonDataTransferObject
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
        string LocationAddress { get; set; }
        string LocationPostCode { get; set; }
        string InterviewCompanyContactTitle { get; set; }
        string InterviewCompanyContactFirstName { get; set; }
        string InterviewCompanyContactMiddleName { get; set; }
        string InterviewCompanyContactLastName { get; set; }
        /// <summary>
        /// The number of candidates already placed in this slot.
        /// </summary>
        int AllocatedCount { get; set; }
        /// <summary>
        /// The number of interviewers beyond the slot's main contact.
        /// </summary>
        int AdditionalInterviewerCount { get; set; }
}
}
