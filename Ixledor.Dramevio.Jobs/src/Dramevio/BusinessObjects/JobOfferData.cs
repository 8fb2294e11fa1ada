namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
    using System.Collections.Generic;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

    /// <summary>
    /// The job offer data.
    /// </summary>
    public class JobOfferData : IJobOfferData
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the Jobs.
        /// </summary>
        public List<IJob> Jobs { get; set; }

        /// <summary>
        /// Gets or sets the Company contacts.
        /// </summary>
        public List<ICompanyContact> Contacts { get; set; }

        /// <summary>
        /// Gets or sets the People.
        /// </summary>
        public List<IJobPerson> People { get; set; }

        /// <summary>
        /// Gets or sets the JobOffers
        /// </summary>
        public List<IJobOffer> JobOffers { get; set; }

        /// <summary>
        /// Gets or sets the Documents.
        /// </summary>
        public List<IDocument> Documents { get; set; }

        /// <summary>
        /// Gets or sets the PersonSubmission.
        /// </summary>
        public IPersonSubmission PersonSubmission { get; set; }

        /// <summary>
        /// Gets or sets the PersonSubmissionLevel.
        /// </summary>
        public IPersonSubmissionLevel PersonSubmissionLevel { get; set; }

        /// <summary>
        /// Gets or sets the Submission.
        /// </summary>
        public IPersonSubmission Submission { get; set; }

        /// <summary>
        /// Gets or sets the Marketed Submission.
        /// </summary>
        public IPersonSubmission MarketedSubmission { get; set; }

        /// <summary>
        /// Gets or sets the JobId
        /// </summary>
        public int JobId { get; set; }

        /// <summary>
        /// Gets or sets the PersonId
        /// </summary>
        public int PersonId { get; set; }

        /// <summary>
        /// Gets the current job.
        /// </summary>
        public IJob CurrentJob
        {
            get
            {
                // A missing job list, an empty job list or a non-positive JobId all give null
                // without searching.
                if ((this.Jobs?.Count ?? 0) == 0 || this.JobId <= 0)
                {
                    return null;
                }

                // The first job whose Id matches is returned; any duplicates after it are ignored.
                foreach (var job in Jobs)
                {
                    if (job.Id == this.JobId)
                    {
                        return job;
                    }
                }

                // Null also when JobId is set but that job is not in Jobs.
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the CvMarketingEvent
        /// </summary>
        public ICvMarketingEvent MarketingEvent { get; set; }

        /// <summary>
        /// The get existing job offer count for job.
        /// </summary>
        /// <param name="jobId">
        /// The job id.
        /// </param>
        /// <param name="personId">
        /// The person id.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int GetExistingJobOfferCountForJob(int jobId, int personId)
        {
            // A missing offer list counts as zero offers rather than throwing.
            if (this.JobOffers == null)
            {
                return 0;
            }

            var resultCount = 0;

            // This counts every offer for the job and person pair in the loaded list. For example,
            // offers for (5,9), (5,9) and (5,8) give 2 for jobId 5 and personId 9. The count is
            // not filtered by status or by whether an offer is the latest.
            foreach (IJobOffer jobOffer in this.JobOffers)
            {
                if (jobOffer.JobId == jobId && jobOffer.PersonId == personId)
                {
                    resultCount++;
                }
            }

            return resultCount;
        }

        #endregion
    }
}
