namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IInterviewDataSelectDto
    {
            /// <summary>
        /// Delimited resulting records:
        /// ContactId, Title, FirstName, LastName
        /// </summary>
        string ContactData { get; set; }
        /// <summary>
        /// Delimited resulting records:
        /// AddressId, Address, PostCode
        /// </summary>
        string AddressData { get; set; }
        /// <summary>
        /// Delimited resulting records:
        /// InterviewContactId, InterviewCompanyContactId, InterviewTimeSlotId, RecordLinkId, CompanyContactTitle, CompanyContactFirstName, CompanyContactMiddleName, CompanyContactLastName, IsNotRecordLink
        /// </summary>
        string InterviewContactData { get; set; }
        /// <summary>
        /// Delimited resulting record type:
        /// RecordLinkInterviewer
        /// </summary>
        string RecordLinkInterviewersData { get; set; }
        /// <summary>
        /// Delimited resulting record type:
        /// Job
        /// </summary>
        string JobData { get; set; }
        /// <summary>
        /// Delimited resulting records:
        /// Interview
        /// </summary>
        string InterviewData { get; set; }
        /// <summary>
        /// Delimited resulting records:
        /// TimeSlot
        /// </summary>
        string TimeSlotData { get; set; }
        /// <summary>
        /// Delimited resulting records:
        /// PersonId, FirstName, MiddleName, LastName
        ///
        /// This is intended for containing records identified in KeyId.
        /// </summary>
        string IntervieweeData { get; set; }
        /// <summary>
        /// Delimited submission rows for the interviewee.
        /// </summary>
        string SubmissionData { get; set; }
        /// <summary>
        /// Record Link
        /// </summary>
        string MarketedSubmissionData { get; set; }
        /// <summary>
        /// PersonId
        /// </summary>
        string PersonData { get; set; }
        /// <summary>
        /// NotificationId
        /// </summary>
        string NotificationData { get; set; }
        /// <summary>
        /// MarketingEventData
        /// </summary>
        string MarketingEventData { get; set; }
}
}
