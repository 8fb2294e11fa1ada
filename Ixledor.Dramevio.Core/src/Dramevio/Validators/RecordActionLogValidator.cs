namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.RecordActionLog"/>.
    /// </summary>
    public class RecordActionLogValidator : BaseDataValidator<IRecordActionLog>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordActionLogValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public RecordActionLogValidator(IRecordActionLogManager manager)
            : base(manager)
        {
            // RecordId and Comment are required, so every action log entry has a record and a
            // note.
            this.Add(new RequiredValidator("RecordId", string.Empty, ValidationAction.ValidateBoth));
            // TableId is checked against DramevioTableId.NotDefined with the AreEquals option.
            this.Add(new EqualsValidator("TableId", string.Empty, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, DramevioTableId.NotDefined));
            this.Add(new RequiredValidator("Comment", string.Empty, ValidationAction.ValidateBoth));
        }
        #endregion
    }
}
