/*
 * Groups ten unparsed string payloads for a job offer. They cover the job, contact, person,
 * current offer, documents, submissions, marketed submissions, submission levels and marketing
 * events. Each string defaults to null until assigned.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobOfferDataSelectDto: CommonDataTransferObject, IJobOfferDataSelectDto
    {
        #region IJobOfferDataSelectDto Members

        public string JobData { get; set; }
        public string ContactData { get; set; }
        public string PersonData { get; set; }
        public string CurrentJobOfferData { get; set; }
        public string DocumentData { get; set; }
        public string PersonSubmissionData { get; set; }
        public string SubmissionData { get; set; }
        public string MarketedSubmissionData { get; set; }
        public string PersonSubmissionLevelData { get; set; }
        public string MarketingEventData { get; set; }

        #endregion
    }
}
