/*
 * Carries raw text data sets for a CV submission posting, one string per record kind: job,
 * existing submission, posting history, its document, contact recipient and recipient link.
 * Nothing here parses them, and unset fields stay null.
 */
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CvSubmissionPostingDataSelectDto : ICvSubmissionPostingDataSelectDto
    {
        public string JobData { get; set; }

        /// <summary>
        /// More specifically a 'PersonApplicantSubmission' or a 'PersonContactSubmission'
        /// </summary>
        public string ExistingSubmissionData { get; set; }

        public string PostingHistoryData { get; set; }

        public string PostingHistoryDocumentData { get; set; }

        public string ContactRecipientData { get; set; }

        public string RecipientLinkData { get; set; }
    }
}
