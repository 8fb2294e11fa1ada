namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Lib.Jobs;

    /// <summary>
    /// Job Posting History
    /// </summary>
    public class JobPostingHistory : CommonBusinessObject, IJobPostingHistory
    {
        #region IJobPostingHistory

        /// <summary>
        /// Gets or sets the Job Id
        /// </summary>
        public int JobId { get; set; }

        /// <summary>
        /// Gets or sets the Posting provider
        /// </summary>
        public JobPostingProvider PostingProvider { get; set; }

        #endregion
    }
}
