using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using System;
using Ixledor.Common.BusinessObjects.Validators;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates Business Recruit Type Link information.
    /// </summary>
    public class BusinessRecruitTypeLinkValidator
        : BaseDataValidator<IBusinessRecruitTypeLink>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The business recruit type link manager.</param>
        public BusinessRecruitTypeLinkValidator(IBusinessRecruitTypeLinkManager manager)
            : base(manager)
        {

        }

        #endregion
    }
}
