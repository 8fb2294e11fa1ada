using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPersonSubmissionDataSelectDto
    {
            /// <summary>
        /// Gets or sets the posting history data
        /// </summary>
        string PostingHistoryData { get; set; }
        /// <summary>
        /// Gets or sets the posting history document data
        /// </summary>
        string PostingHistoryDocumentData { get; set; }
        /// <summary>
        /// Gets or sets the record source data
        /// </summary>
        string RecordSourceData { get; set; }
        /// <summary>
        /// Gets or sets the record link recipient data
        /// </summary>
        string RecordLinkRecipientData { get; set; }
        /// <summary>
        /// Gets or sets the job data
        /// </summary>
        string JobData { get; set; }
        /// <summary>
        /// Gets or sets the contact data
        /// </summary>
        string ContactData { get; set; }
        /// <summary>
        /// Gets or sets the contacts data
        /// </summary>
        string ContactsData { get; set; }
        /// <summary>
        /// Gets or sets the submission data
        /// </summary>
        string SubmissionData { get; set; }
        /// <summary>
        /// Gets or sets the contact details for the recipient
        /// </summary>
        string RecipientContactData { get; set; }
        /// <summary>
        /// Gets or sets the Last Date and time a person was marketed to
        /// Gets set when it has been marketed to for the job post and still within 60 days
        /// </summary>
        DateTime? LastMarketedToDate { get; set; }
        /// <summary>
        /// Gets or sets the person exclusion data
        /// </summary>
        string PersonExclusionData { get; set; }
        /// <summary>
        /// Gets or sets the custom field value data
        /// </summary>
        string CustomFieldValueData { get; set; }
        /// <summary>
        /// Gets or sets the previous communication data
        /// </summary>
        string MarketingEventData { get; set; }
        /// <summary>
        /// Gets or sets the marketed submission data
        /// </summary>
        string MarketedSubmissionData { get; set; }
        /// <summary>
        /// Gets or sets the InactiveStartDate
        /// </summary>
        /// <remarks>Used for selecting data for reminder mailing</remarks>
        DateTime? InactiveStartDate { get; set; }
        /// <summary>
        /// Gets or sets the InactiveEndDate
        /// </summary>
        /// <remarks>Used for selecting data for reminder mailing</remarks>
        DateTime? InactiveEndDate { get; set; }
}
}
