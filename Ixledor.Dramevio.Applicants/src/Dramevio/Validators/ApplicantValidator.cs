/*
 * Registers three applicant rules, each on Create and Update: an Id must be present, and both the
 * registration and availability types must differ from NotSpecified.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.Validators
{
    public class ApplicantValidator : BaseDataValidator<IApplicant>
    {
        #region Constructor

        public ApplicantValidator(IApplicantManager manager) : base(manager) 
        {
            base.Add(new RequiredValidator(nameof(IApplicant.Id), null, Common.Lib.Enums.ValidationAction.Create | Ixledor.Common.Lib.Enums.ValidationAction.Update, false, true));
            // With NotEquals against NotSpecified, any other RegistrationType value passes, while
            // leaving it at NotSpecified fails on create or update.
            base.Add(new EqualsValidator(nameof(IApplicant.RegistrationType), null, Ixledor.Common.Lib.Enums.ValidationAction.Create | Ixledor.Common.Lib.Enums.ValidationAction.Update, Ixledor.Common.BusinessObjects.Validators.EqualValidationOption.NotEquals,
               RegistrationType.NotSpecified, false, false ));
            // The same rule is applied to AvailabilityType, compared against its own NotSpecified
            // member.
            base.Add(new EqualsValidator(nameof(IApplicant.AvailabilityType), null, Ixledor.Common.Lib.Enums.ValidationAction.Create | Ixledor.Common.Lib.Enums.ValidationAction.Update, Ixledor.Common.BusinessObjects.Validators.EqualValidationOption.NotEquals,
                AvailabilityType.NotSpecified, false, false));
        }

        #endregion
    }
}
