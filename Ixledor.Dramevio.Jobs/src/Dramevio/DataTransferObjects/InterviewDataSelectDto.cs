using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Delimited text sets loaded together for one interview. Each property holds rows of the
    /// record type named on it, to be parsed by the caller.
    /// </summary>
    public class InterviewDataSelectDto : CommonDataTransferObject, IInterviewDataSelectDto
    {
        /// <summary>
        /// Delimited resulting records:
        /// AddressId, Address, PostCode
        /// </summary>
        public string AddressData { get; set; }

        /// <summary>
        /// Delimited resulting records:
        /// ContactId, Title, FirstName, LastName
        /// </summary>
        public string ContactData { get; set; }

        /// <summary>
        /// Delimited resulting records:
        /// InterviewContactId, InterviewCompanyContactId, InterviewTimeSlotId, RecordLinkId, CompanyContactTitle, CompanyContactFirstName, CompanyContactMiddleName, CompanyContactLastName, IsNotRecordLink
        /// </summary>
        public string InterviewContactData { get; set; }

        /// <summary>
        /// Delimited resulting record type:
        /// RecordLinkInterviewer
        /// </summary>
        public string RecordLinkInterviewersData { get; set; }

        /// <summary>
        /// Delimited resulting record type:
        /// Job
        /// </summary>
        public string JobData { get; set; }

        /// <summary>
        /// Delimited resulting records:
        /// Interview
        /// </summary>
        public string InterviewData { get; set; }

        /// <summary>
        /// Delimited resulting records:
        /// TimeSlot
        /// </summary>
        public string TimeSlotData { get; set; }

        /// <summary>
        /// Delimited resulting records:
        /// PersonId, FirstName, MiddleName, LastName
        /// 
        /// This is intended for containing records identified in KeyId.
        /// </summary>
        public string IntervieweeData { get; set; }

        /// <summary>
        /// PersonId
        /// </summary>
        public string PersonData { get; set; }

        /// <summary>
        /// Delimited submission rows for the interviewee.
        /// </summary>
        public string SubmissionData { get; set; }

        /// <summary>
        /// Record Link
        /// </summary>
        public string MarketedSubmissionData { get; set; }

        /// <summary>
        /// NotificationId
        /// </summary>
        public string NotificationData { get; set; }

        /// <summary>
        /// MarketingEventData
        /// </summary>
        public string MarketingEventData { get; set; }
    }
}
