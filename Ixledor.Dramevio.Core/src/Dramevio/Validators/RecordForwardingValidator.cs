namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.RecordForwarding"/>.
    /// </summary>
    public class RecordForwardingValidator : BaseDataValidator<IRecordForwarding>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordForwardingValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public RecordForwardingValidator(IRecordForwardingManager manager)
            : base(manager)
        {
            // Both record ids are required, so a forwarding entry always names a source record and
            // a forwarded record.
            this.Add(new RequiredValidator("ForwardedRecordId", null, ValidationAction.ValidateBoth));
            this.Add(new RequiredValidator("SourceRecordId", null, ValidationAction.ValidateBoth));
            // Both table ids are checked against DramevioTableId.NotDefined with the AreEquals
            // option.
            this.Add(new EqualsValidator("ForwardedTableId", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, DramevioTableId.NotDefined));
            this.Add(new EqualsValidator("SourceTableId", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, DramevioTableId.NotDefined));
        }
        #endregion
    }
}
