/*
 * Holds the editable fields of one interview on top of CommonDataTransferObject: the submission
 * and submission level it belongs to, when and where it happens, who arranged it, preparation
 * notes, reminder options and a draft flag. Nullable ids mark optional links, while PersonId and
 * PersonSubmissionLevelId are plain ints that read 0 when unset.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class InterviewDto : CommonDataTransferObject, IInterviewDto
    {
        public int? PersonSubmissionId { get; set; }

        public DateTime? InterviewDateTime { get; set; }

        public string Notes { get; set; }

        public int? ArrangedUserId { get; set; }

        public DateTime? ArrangedDateTime { get; set; }

        public DateTime? SmsSendDateTime { get; set; }

        public string Location { get; set; }

        /// <summary>
        /// Both reminder options are bytes, so they default to 0 and can only hold values from 0 to
        /// 255.
        /// </summary>
        public byte ReminderOptionBefore { get; set; }

        public byte ReminderOptionAfter { get; set; }

        public int StatusListItemId { get; set; }

        public string ContactPreparation { get; set; }

        public string ApplicantPreparation { get; set; }

        public int? TypeListItemId { get; set; }

        public int? InterviewTimeSlotId { get; set; }

        public int PersonId { get; set; }

        public int PersonSubmissionLevelId { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }

        public int? GeoLocationId { get; set; }
        
        public bool IsDraft { get; set; }
    }
}
