using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates Agency Applicant information.
    /// </summary>
    public class AgencyApplicantRecordLinkValidator
        : BaseDataValidator<IAgencyApplicantRecordLink>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The agency applicant record link manager.</param>
        public AgencyApplicantRecordLinkValidator(IAgencyApplicantRecordLinkManager manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new RequiredValidator("AgencyCompanyId"));
            // PersonId and ReceivedDate are required alongside the agency company, so a link
            // always ties one person to one agency with a received date.
            Add(new RequiredValidator("PersonId"));
            Add(new RequiredValidator("ReceivedDate"));
        }

        #endregion
    }
}
