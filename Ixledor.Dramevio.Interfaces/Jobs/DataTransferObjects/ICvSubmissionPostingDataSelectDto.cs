namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface ICvSubmissionPostingDataSelectDto
    {
            /// <summary>
        /// The job record set, as delimited text.
        /// </summary>
        string JobData { get; set; }
        /// <summary>
        /// More specifically a 'PersonApplicantSubmission' or a 'PersonContactSubmission'
        /// </summary>
        string ExistingSubmissionData { get; set; }
        /// <summary>
        /// Posting history rows, and next the documents attached to them.
        /// </summary>
        string PostingHistoryData { get; set; }
        string PostingHistoryDocumentData { get; set; }
        /// <summary>
        /// The contacts receiving the CV, and next their record links.
        /// </summary>
        string ContactRecipientData { get; set; }
        string RecipientLinkData { get; set; }
}
}
