namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Interfaces.Managers;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.NameHistory"/>.
    /// </summary>
    public class NameHistoryValidator : BaseDataValidator<INameHistory>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NameHistoryValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public NameHistoryValidator(IBaseBusinessObjectManager<INameHistory> manager)
            : base(manager)
        {
            // TableId is checked against DramevioTableId.NotDefined with the AreEquals option, so a
            // name history entry is judged against that value on both create and update.
            this.Add(new EqualsValidator("TableId", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, DramevioTableId.NotDefined));
            // RecordId must be supplied, so each name history entry has a record to point at
            // alongside its table.
            this.Add(new RequiredValidator("RecordId", null, ValidationAction.ValidateBoth));
        }
        #endregion
    }
}
