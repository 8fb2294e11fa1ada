namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Jobs;

    /// <summary>
    /// Class dato for JobRecordStatistics
    /// </summary>
    public class JobRecordStatistics : CommonDataTransferObject, IJobRecordStatistics
    {
        #region IJobRecordStatistics

        /// <summary>
        /// Gets or sets the SubmissionSentCount
        /// </summary>
        public int SubmissionSentCount { get; set; }

        /// <summary>
        /// Gets or sets the PlacementCount
        /// </summary>
        public int PlacementCount { get; set; }

        /// <summary>
        /// Gets or sets the InterviewsArrangedCount
        /// </summary>
        public int InterviewsArrangedCount { get; set; }

        /// <summary>
        /// Gets or sets the InterviewsCancelledCount
        /// </summary>
        public int InterviewsCancelledCount { get; set; }

        /// <summary>
        /// Gets or sets the JobOfferCount
        /// </summary>
        public int JobOfferCount { get; set; }

        /// <summary>
        /// Gets or sets the JobOfferPersonCount
        /// </summary>
        public int JobOfferPersonCount { get; set; }

        /// <summary>
        /// Gets or sets the PlacementValue
        /// </summary>
        public decimal PlacementValue { get; set; }

        #endregion IJobRecordStatistics
    }
}
