namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.RecordRecurrenceException"/>.
    /// </summary>
    public class RecordRecurrenceExceptionValidator : BaseDataValidator<IRecordRecurrenceException>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordRecurrenceExceptionValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public RecordRecurrenceExceptionValidator(IRecordRecurrenceExceptionManager manager)
            : base(manager)
        {
            // on propertyValidator
            this.Add(new RequiredValidator("RecordRecurrenceId", null, ValidationAction.ValidateBoth, false, true));
        }
        #endregion
    }
}
