using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    public interface IApplicantInbox : ICommonBusinessObject
    {
        int? InboundPersonId { get; set; }

        bool ApplyToJobs { get; set; }
            int? PersonId { get; set; }
        string Payload { get; set; }
        ApplicantInboxStatus Status { get; set; }
        int? ProcessUserId { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        string NotifyUserIds { get; set; }
}
}
