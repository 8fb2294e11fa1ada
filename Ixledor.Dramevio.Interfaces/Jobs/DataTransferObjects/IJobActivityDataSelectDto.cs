namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobActivityDataSelectDto
    {
            /// <summary>
        /// Resulting record type: PersonSubmissionActivityLog
        /// </summary>
        string SubmissionData { get; set; }
        /// <summary>
        /// Resulting record type: PersonJobOfferActivityLog
        /// </summary>
        string JobOfferData { get; set; }
        /// <summary>
        /// Resulting record type: PersonInterviewActivityLog
        /// </summary>
        string InterviewData { get; set; }
        /// <summary>
        /// Resulting record type: PersonPrePlacementActivityLog
        /// </summary>
        string PrePlacementData { get; set; }
        /// <summary>
        /// Resulting record type: PersonPlacementActivityLog
        /// </summary>
        string PlacementData { get; set; }
        /// <summary>
        /// Resulting record type: Document
        /// </summary>
        string DocumentData { get; set; }
}
}
