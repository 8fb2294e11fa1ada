/*
 * Carries one agency's submission of a candidate. It holds name parts typed straight into it,
 * availability and notice settings, and a submitted rate or salary with an optional interval. It
 * also holds optional ids for a job, a tier, a person, a job function and an earlier submission,
 * with text names next to them. The constructor sets nothing, so every member starts at its type
 * default.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class AgencyApplicantSubmission : CommonBusinessObject, IAgencyApplicantSubmission
    {
        #region IAgencyApplicantSubmission members

        public int AgencyCompanyId { get; set; }
        /// <summary>
        /// Refers to another submission record of this type, so submissions can be chained; null
        /// leaves this one unlinked.
        /// </summary>
        public int? PreviousAgencyApplicantSubmissionId { get; set; }
        public int? JobId { get; set; }
        public int? AgencyTierDetailId { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public DateTime? NextAvailableDate { get; set; }
        /// <summary>
        /// A bare count whose unit comes from NoticeInterval; it defaults to 0.
        /// </summary>
        public int NoticePeriod { get; set; }
        public NoticeType NoticeInterval { get; set; }
        public AvailabilityType AvailabilityType { get; set; }
        public decimal? SubmittedRateSalary { get; set; }
        public ChargePaymentInterval? SubmittedContractRateInterval { get; set; }
        public string Notes { get; set; }
        public int? StatusListItemId { get; set; }
        /// <summary>
        /// Nullable here, unlike the PersonId on AgencyApplicantRecordLink, so a submission can
        /// exist without a person id set.
        /// </summary>
        public int? PersonId { get; set; }
        public string StatusName { get; set; }
        public string CompanyName { get; set; }
        public string PersonFirstName { get; set; }
        public string PersonLastName { get; set; }
        /// <summary>
        /// A nullable byte, matching the byte TierLevel on AgencyTierDetail, so its values run from
        /// 0 to 255.
        /// </summary>
        public byte? TierLevel { get; set; }
        public int? JobFunctionListItemId { get; set; }
        public string JobFunctionName { get; set; }

        #endregion

        #region Constructors
        public AgencyApplicantSubmission()
            : base()
        {
        }
        #endregion
    }
}
