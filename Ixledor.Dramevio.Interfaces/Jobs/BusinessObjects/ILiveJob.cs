using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface ILiveJob : IJob
    {
            int AppliedCount { get; set; }
        int ShortlistCount { get; set; }
        int LonglistCount { get; set; }
        int CvSubmissionCount { get; set; }
        /// <summary>
        /// Gets or sets the count of live applicants (NOT Archived).
        /// </summary>
        int? AppliedLiveCount { get; set; }
        /// <summary>
        /// Gets or sets the count of live applicants on any level of the shortlist (NOT Archived).
        /// </summary>
        int? ShortlistLiveCount { get; set; }
        /// <summary>
        /// Gets or sets the count of live, submitted applicants (NOT Draft or Archived).
        /// </summary>
        int? CvSubmissionLiveCount { get; set; }
        int InterviewCount { get; set; }
        /// <summary>
        /// Gets or sets the count of live interviews (NOT Draft or Archived).
        /// </summary>
        int? InterviewLiveCount { get; set; }
        int JobOfferCount { get; set; }
        /// <summary>
        /// Gets or sets the count of live, final job offers (NOT Draft or Archived).
        /// </summary>
        int? JobOfferLiveCount { get; set; }
        int PlacementCount { get; set; }
}
}
