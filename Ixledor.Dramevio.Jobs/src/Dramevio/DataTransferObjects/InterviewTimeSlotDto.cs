/*
 * One interview time slot for a job: location, the company contact holding it, a From/To range and
 * how many candidates it takes. Nothing here checks that DateTimeTo follows DateTimeFrom or that
 * the count is positive.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class InterviewTimeSlotDto : CommonDataTransferObject, IInterviewTimeSlotDto
    {
        public int JobId { get; set; }

        public string LocationName { get; set; }

        public int? LocationAddressId { get; set; }

        public int InterviewCompanyContactId { get; set; }

        public DateTime DateTimeFrom { get; set; }

        public DateTime DateTimeTo { get; set; }

        public int NumberOfCandidates { get; set; }
    }
}
