using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Activity for a job, one delimited string per log type. Each summary names the record type
    /// its rows parse into.
    /// </summary>
    public class JobActivityDataSelectDto : IJobActivityDataSelectDto
    {
        /// <summary>
        /// Resulting record type: PersonSubmissionActivityLog
        /// </summary>
        public string SubmissionData { get; set; }

        /// <summary>
        /// Resulting record type: PersonJobOfferActivityLog
        /// </summary>
        public string JobOfferData { get; set; }

        /// <summary>
        /// Resulting record type: PersonInterviewActivityLog
        /// </summary>
        public string InterviewData { get; set; }

        /// <summary>
        /// Resulting record type: PersonPrePlacementActivityLog
        /// </summary>
        public string PrePlacementData { get; set; }

        /// <summary>
        /// Resulting record type: PersonPlacementActivityLog
        /// </summary>
        public string PlacementData { get; set; }

        /// <summary>
        /// Resulting record type: Document
        /// </summary>
        public string DocumentData { get; set; }
    }
}
