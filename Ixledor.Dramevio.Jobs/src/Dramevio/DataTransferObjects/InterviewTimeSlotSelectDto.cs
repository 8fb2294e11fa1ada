/*
 * Adds display data to a time slot: the location address and postcode, the contact's name parts,
 * and counts of allocated candidates and additional interviewers. AllocatedCount is not compared
 * with the inherited NumberOfCandidates here.
 */
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class InterviewTimeSlotSelectDto : InterviewTimeSlotDto, IInterviewTimeSlotSelectDto
    {
        public string LocationAddress { get; set; }

        public string LocationPostCode { get; set; }

        public string InterviewCompanyContactTitle { get; set; }

        public string InterviewCompanyContactFirstName { get; set; }

        public string InterviewCompanyContactMiddleName { get; set; }

        public string InterviewCompanyContactLastName { get; set; }

        public int AllocatedCount { get; set; }

        public int AdditionalInterviewerCount { get; set; }
    }
}
