namespace Ixledor.Itris.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Itris.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Itris.Lib.Jobs;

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
