using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects
{
    public interface IApplicantCvPathDetailDao : IDataAccessObject
    {
        /// <summary>
        ///     Returns the Applicant CV path details
        /// </summary>
        /// <param name="applicantId">Primary key of Applicant to use to select CV file paths</param>
        /// <returns>Data transfer object containing retrieved data</returns>
        IApplicantCvPathDetailSelectDto Select(int applicantId);
    }
}
