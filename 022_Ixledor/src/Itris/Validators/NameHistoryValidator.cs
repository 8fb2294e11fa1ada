namespace Ixledor.Itris.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Interfaces.Managers;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Itris.Interfaces.Common.BusinessObjects;
    using Ixledor.Itris.Lib.Common;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Itris.BusinessObjects.NameHistory"/>.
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
            // TableId is checked against ItrisTableId.NotDefined with the AreEquals option, so a
            // name history entry is judged against that value on both create and update.
            this.Add(new EqualsValidator("TableId", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, ItrisTableId.NotDefined));
            // RecordId must be supplied, so each name history entry has a record to point at
            // alongside its table.
            this.Add(new RequiredValidator("RecordId", null, ValidationAction.ValidateBoth));
        }
        #endregion
    }
}
