using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IInterview : ICommonBusinessObject, ISubmissionShared
    {
        DateTime? InterviewDateTime { get; set; }
        string Notes { get; set; }
        int? ArrangedUserId { get; set; }
        DateTime? ArrangedDateTime { get; set; }
        DateTime? SmsSendDateTime { get; set; }
        string Location { get; set; }
        string ContactPreparation { get; set; }
        string ApplicantPreparation { get; set; }
        int? TypeListItemId { get; set; }
        ReminderOption ReminderOptionBefore { get; set; }
        ReminderOption ReminderOptionAfter { get; set; }
        int? InterviewTimeSlotId { get; set; }
        string Address { get; set; }
        string PostCode { get; set; }
        int? GeoLocationId { get; set; }
        int InterviewNumber { get; set; }
}
}
