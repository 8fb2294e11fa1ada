using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates Agency Applicant Submissions information.
    /// </summary>
    public class AgencyApplicantSubmissionValidator
        : BaseDataValidator<IAgencyApplicantSubmission>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The agency applicant submission manager.</param>
        public AgencyApplicantSubmissionValidator(IAgencyApplicantSubmissionManager manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new RequiredValidator("AgencyCompanyId"));
        }

        #endregion
    }
}
