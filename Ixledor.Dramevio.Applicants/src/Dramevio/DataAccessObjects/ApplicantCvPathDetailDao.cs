using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Uses the non-generic base and runs a named stored procedure instead of typed table access.
    /// </summary>
    public class ApplicantCvPathDetailDao : BaseDataAccessObject, IApplicantCvPathDetailDao
    {
        #region Constructor

        public ApplicantCvPathDetailDao(IDataProxy dataProxy) : base(dataProxy) { }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Returns the Applicant CV path details
        /// </summary>
        /// <param name="applicantId">Primary key of Applicant to use to select CV file paths</param>
        /// <returns>Data transfer object containing retrieved data</returns>
        public IApplicantCvPathDetailSelectDto Select(int applicantId)
        {
            // The list is built fresh for each call, so parameters never carry over between calls.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // The name must match the procedure's AppId parameter, or the call fails.
            parameters.Add(new DataParameter("AppId", applicantId, ParameterDirection.Input));
            // Maps only the first row; the method name suggests no result set is handled here.
            return base.ExecuteFirst<IApplicantCvPathDetailSelectDto, DataTransferObjects.ApplicantCvPathDetailSelectDto>(
                "ip_GetApplicantCVPathDetails",
                parameters, CommandType.StoredProcedure);
        }
        #endregion
    }
}
