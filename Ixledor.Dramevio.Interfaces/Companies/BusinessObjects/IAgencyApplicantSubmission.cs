using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface IAgencyApplicantSubmission : ICommonBusinessObject
    {
        int AgencyCompanyId { get; set; }
        int? PreviousAgencyApplicantSubmissionId { get; set; }
        int? JobId { get; set; }
        int? AgencyTierDetailId { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        DateTime? NextAvailableDate { get; set; }
        /// <summary>
        /// NoticePeriod is a plain int that defaults to 0. It is read together with NoticeInterval,
        /// so 2 with a weekly interval would mean two weeks.
        /// </summary>
        int NoticePeriod { get; set; }
        NoticeType NoticeInterval { get; set; }
        AvailabilityType AvailabilityType { get; set; }
        /// <summary>
        /// SubmittedRateSalary holds either a salary or a contract rate.
        /// SubmittedContractRateInterval says which period a rate covers and stays null when none
        /// is set.
        /// </summary>
        decimal? SubmittedRateSalary { get; set; }
        ChargePaymentInterval? SubmittedContractRateInterval { get; set; }
        string Notes { get; set; }
        int? StatusListItemId { get; set; }
        /// <summary>
        /// PersonId is optional, so a submission can exist before it is matched to a person record.
        /// </summary>
        int? PersonId { get; set; }
    }
}
