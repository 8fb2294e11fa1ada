using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Itris.Interfaces.Applicants.BusinessLogic;
using Ixledor.Itris.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Itris.Validators
{
    /// <summary>
    /// No rules are added here, so inbox records get only what the base validator checks.
    /// </summary>
    public class ApplicantInboxValidator : BaseDataValidator<IApplicantInbox>
    {
        #region Constructor

        public ApplicantInboxValidator(IApplicantInboxManager manager) : base(manager) { }

        #endregion
    }
}
