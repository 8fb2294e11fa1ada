using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates Agency Tier Details list information.
    /// </summary>
    public class AgencyTierDetailValidator
        : BaseDataValidator<IAgencyTierDetail>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The agency tier detail manager.</param>
        public AgencyTierDetailValidator(IAgencyTierDetailManager manager)
            : base(manager)
        {
            // Add mandatory checks.
            Add(new RequiredValidator("AgencyCompanyId"));
            // The tier level is required as well as the agency company; a detail without a level
            // cannot be saved.
            Add(new RequiredValidator("TierLevel"));
        }

        #endregion
    }
}
