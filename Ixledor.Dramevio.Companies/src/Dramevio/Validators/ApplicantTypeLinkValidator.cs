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
    /// Validates Applicant Type Link information.
    /// </summary>
    public class ApplicantTypeLinkValidator
        : BaseDataValidator<IApplicantTypeLink>
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">The applicant type link manager.</param>
        public ApplicantTypeLinkValidator(IApplicantTypeLinkManager manager)
            : base(manager)
        {

        }

        #endregion
    }
}
