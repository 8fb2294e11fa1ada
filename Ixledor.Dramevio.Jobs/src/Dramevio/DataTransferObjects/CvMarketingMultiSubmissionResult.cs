using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// The records produced by one contact's part of a multi-recipient CV marketing send.
    /// </summary>
    public class CvMarketingMultiSubmissionResult : ICvMarketingMultiSubmissionResult
    {
        /// <summary>
        /// ContactId
        /// </summary>
        public int ContactId { get; set; }

        /// <summary>
        /// Id of the created Marketing event.
        /// </summary>
        public int MarketingEventId { get; set; }

        /// <summary>
        /// Id of the created PostingHistory.
        /// </summary>
        public int PostingHistoryId { get; set; }

        /// <summary>
        /// Id of the Person.
        /// </summary>
        /// <remarks>
        /// It can be a candidate, applicant, contact or  and Recruiter
        /// </remarks>
        public int PersonId { get; set; }

        /// <summary>
        /// Whether a document was attached to the posting for this recipient.
        /// </summary>
        public bool IsDocumentLinked { get; set; }
    }
}
