using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IInterviewTimeSlotSelectDto : IInterviewTimeSlotDto
    {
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
