using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IInterviewTimeSlot : ICommonBusinessObject
    {
            DateTime DateTimeFrom { get; set; }
        DateTime DateTimeTo { get; set; }
        int JobId { get; set; }
        string LocationName { get; set; }
        int? LocationAddressId { get; set; }
        /// <summary>
        /// Unlike the other ids here this is not nullable, so a slot always has a main interviewer
        /// contact.
        /// </summary>
        int InterviewCompanyContactId { get; set; }
        int NumberOfCandidates { get; set; }
}
}
