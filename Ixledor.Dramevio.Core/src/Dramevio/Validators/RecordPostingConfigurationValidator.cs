namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.RecordPosting.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.RecordPosting.BusinessObjects;
    using Ixledor.Dramevio.Helpers;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.RecordPosting.BusinessObjects.RecordPostingConfiguration"/>.
    /// </summary>
    internal class RecordPostingConfigurationValidator : BaseDataValidator<IRecordPostingConfiguration>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordPostingConfigurationValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public RecordPostingConfigurationValidator(IRecordPostingConfigurationManager manager)
            : base(manager)
        {
            // Name must be between 3 and 250 characters.
            Add(new StringLengthValidator("Name", null, ValidationAction.ValidateBoth, 3, 250));
        }

        #endregion

        #region Override Methods

        protected override bool ValidateGroup(IRecordPostingConfiguration item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            bool returnValue = true;

            // Url must pass the full web address check from CommonValidationHelper; when it does
            // not, the error is put on Url as InvalidValue.
            if (!CommonValidationHelper.IsPossibleWebAddress(item.Url, WebUrlType.Full))
            {
                AddCustomExceptionMessage("Url", ValidationType.InvalidValue);
                returnValue = false;
            }

            return returnValue;
        }
        #endregion
    }
}
