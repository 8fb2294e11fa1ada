using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IInterviewDto : ICommonDataTransferObject
    {
            int? PersonSubmissionId { get; set; }
        DateTime? InterviewDateTime { get; set; }
        string Notes { get; set; }
        int? ArrangedUserId { get; set; }
        DateTime? ArrangedDateTime { get; set; }
        DateTime? SmsSendDateTime { get; set; }
        string Location { get; set; }
        /// <summary>
        /// Not nullable, so every interview must carry a status list item.
        /// </summary>
        int StatusListItemId { get; set; }
        string ContactPreparation { get; set; }
        string ApplicantPreparation { get; set; }
        int? TypeListItemId { get; set; }
        /// <summary>
        /// Stored as a byte, so the allowed range is 0 to 255.
        /// </summary>
        byte ReminderOptionBefore { get; set; }
        byte ReminderOptionAfter { get; set; }
        /// <summary>
        /// Null when the interview was not booked into a time slot.
        /// </summary>
        int? InterviewTimeSlotId { get; set; }
        int PersonSubmissionLevelId { get; set; }
        string Address { get; set; }
        string PostCode { get; set; }
        int? GeoLocationId { get; set; }
        /// <summary>
        /// Marks an interview saved but not yet finalised.
        /// </summary>
        bool IsDraft { get; set; }
        int PersonId { get; set; }
}
}
