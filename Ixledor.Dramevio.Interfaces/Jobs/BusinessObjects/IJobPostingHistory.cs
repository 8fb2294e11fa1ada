using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobPostingHistory : ICommonBusinessObject
    {
            /// <summary>
        /// Gets or sets the Job Id
        /// </summary>
        int JobId { get; set; }
        /// <summary>
        /// Gets or sets the Posting provider
        /// </summary>
        JobPostingProvider PostingProvider { get; set; }
}
}
