using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.Person"/>.
    /// </summary>
    public class PersonValidator : BaseDataValidator<IPerson>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public PersonValidator(IPersonManager manager)
            : base(manager)
        {
            // RegistrationType is checked against RegistrationType.Base with the AreEquals option.
            Add(new EqualsValidator("RegistrationType", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, RegistrationType.Base));
            Add(new StringLengthValidator("Title", null, ValidationAction.ValidateBoth, 0, 24));
            // FirstName and LastName need at least 1 character, while the other text fields accept
            // an empty value up to their maximum length.
            Add(new StringLengthValidator("FirstName", null, ValidationAction.ValidateBoth, 1, 100));
            Add(new StringLengthValidator("MiddleName", null, ValidationAction.ValidateBoth, 0, 100));
            Add(new StringLengthValidator("LastName", null, ValidationAction.ValidateBoth, 1, 100));
            Add(new StringLengthValidator("KnownAs", null, ValidationAction.ValidateBoth, 0, 200));
            Add(new StringLengthValidator("JobTitle", null, ValidationAction.ValidateBoth, 0, 200));
            Add(new StringLengthValidator("ShortComment", null, ValidationAction.ValidateBoth, 0, 1000));
            Add(new StringLengthValidator("WarningText", null, ValidationAction.ValidateBoth, 0, 600));
            Add(new StringLengthValidator("NationalInsuranceNumber", null, ValidationAction.ValidateBoth, 0, 30));
            // NationalInsuranceCodeLetter takes at most 2 characters.
            Add(new StringLengthValidator("NationalInsuranceCodeLetter", null, ValidationAction.ValidateBoth, 0, 2));
            Add(new StringLengthValidator("PassportNumber", null, ValidationAction.ValidateBoth, 0, 60));
            Add(new StringLengthValidator("TaxCode", null, ValidationAction.ValidateBoth, 0, 40));
            Add(new StringLengthValidator("MembershipNumber", null, ValidationAction.ValidateBoth, 0, 100));
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Check the person attributes according to the logic of the system.
        /// </summary>
        /// <param name="item">The IPerson Item to Validate.</param>
        /// <param name="mode">The Mode.</param>
        /// <param name="validateAllErrors">if set to <c>true</c> [validate all errors].</param>
        /// <param name="isCommit">if set to <c>true</c> [is commit].</param>
        /// <returns></returns>
        protected override bool ValidateGroup(IPerson item, WorkspaceAction mode, bool validateAllErrors,
                                              bool isCommit)
        {
            // Availability rules: returning false fails the item but adds no custom message,
            // unlike the validators that call AddCustomExceptionMessage.
            switch (item.AvailabilityType)
            {
                case AvailabilityType.AvailableImmediately:
                    return true;
                case AvailabilityType.CurrentlyOnNoticePeriod:
                    // Being on notice needs a notice period above 0; a period of 0 fails.
                    return item.NoticePeriod > 0;
                case AvailabilityType.RegisteredAsAvailable:
                    // Registered as available needs a next available date; null fails.
                    return item.NextAvailableDate != null;
                case AvailabilityType.PreviousEmployee:
                    // A previous employee needs both a notice period above 0 and a next available
                    // date.
                    return (item.NoticePeriod > 0 && item.NextAvailableDate != null);
                default:
                    // Any other availability value, including values added to the enum later,
                    // fails validation.
                    return false;
            }
        }
        #endregion
    }
}
