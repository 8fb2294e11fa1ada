using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface IAgencyApplicantSubmissionDao : IBaseDataAccessObject<IAgencyApplicantSubmissionDto>
    {
        /// <summary>
        /// Selects an AgencyApplicantSubmissionSelectDto
        /// </summary>
        /// <param name="id">Id of the AgencyApplicantSubmission to be retrieved</param>
        IAgencyApplicantSubmissionSelectDto SelectFirst(int id);
        /// <summary>
        /// Selects a list of AgencyApplicantSubmissions
        /// </summary>
        /// <param name="agencyCompanyId">Id of the company the submission belongs</param>
        /// <param name="jobId">Id of the job of the submission</param>
        /// <param name="agencyTierDetail">Agency tier detail</param>
        ICollection<IAgencyApplicantSubmissionSelectDto> Select(int agencyCompanyId, int jobId, int agencyTierDetail);
    }
}
