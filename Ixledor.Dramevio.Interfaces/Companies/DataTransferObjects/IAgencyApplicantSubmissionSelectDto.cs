using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IAgencyApplicantSubmissionSelectDto : IAgencyApplicantSubmissionDto
    {
        string StatusName { get; set; }
        string CompanyName { get; set; }
        string PersonFirstName { get; set; }
        string PersonLastName { get; set; }
        /// <summary>
        /// Nullable here although AgencyTierDetailDto.TierLevel is not, since the submission's
        /// AgencyTierDetailId may be null.
        /// </summary>
        byte? TierLevel { get; set; }
        int? JobFunctionListItemId { get; set; }
        string JobFunctionName { get; set; }
    }
}
