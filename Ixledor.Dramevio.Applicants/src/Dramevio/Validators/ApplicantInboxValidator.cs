/*
 * Validator for inbox entries that adds no field rules of its own; its constructor only passes the
 * manager to the base validator.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class ApplicantInboxValidator : BaseDataValidator<IApplicantInbox>
    {
        #region Constructor

        public ApplicantInboxValidator(IApplicantInboxManager manager) : base(manager) { }

        #endregion
    }
}
