using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IAgencyApplicantSubmissionDto : ICommonDataTransferObject
    {
        int AgencyCompanyId { get; set; }
        /// <summary>
        /// Nullable, so a submission with no earlier submission it follows on from carries null
        /// here.
        /// </summary>
        int? PreviousAgencyApplicantSubmissionId { get; set; }
        int? JobId { get; set; }
        int? AgencyTierDetailId { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        DateTime? NextAvailableDate { get; set; }
        int NoticePeriod { get; set; }
        /// <summary>
        /// Stored as a byte, so only 0 to 255 fit; read together with NoticePeriod.
        /// </summary>
        byte NoticeInterval { get; set; }
        byte AvailabilityType { get; set; }
        decimal? SubmittedRateSalary { get; set; }
        byte? SubmittedContractRateInterval { get; set; }
        string Notes { get; set; }
        int? StatusListItemId { get; set; }
        int? PersonId { get; set; }
    }
}
