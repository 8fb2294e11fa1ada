namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionBulkSendDataSelectDto
    {
            /// <summary>
        /// Gets or sets the submission data
        /// </summary>
        string SubmissionData { get; set; }
        /// <summary>
        /// Gets or sets the posting history data
        /// </summary>
        string PostingHistoryData { get; set; }
        /// <summary>
        /// Gets or sets the posted document data
        /// </summary>
        string PostedDocumentData { get; set; }
        /// <summary>
        /// Gets or sets the contact data
        /// </summary>
        string ContactData { get; set; }
        /// <summary>
        /// Gets or sets the job data
        /// </summary>
        string JobData { get; set; }
        /// <summary>
        /// Gets or sets the communication data
        /// </summary>
        string CommunicationData { get; set; }
}
}
