namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.RebateStage"/>.
    /// </summary>
    public class RebateStageValidator : BaseDataValidator<IRebateStage>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RebateStageValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public RebateStageValidator(IRebateStageManager manager)
            : base(manager)
        {
            // TableId and RebateValueType are checked against their NotDefined values with the
            // AreEquals option.
            this.Add(new EqualsValidator("TableId", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, DramevioTableId.NotDefined));
            this.Add(new RequiredValidator("RecordId", null, ValidationAction.ValidateBoth, false, true));
            this.Add(new RequiredValidator("RebateValue", null, ValidationAction.ValidateBoth, true, false));
            this.Add(new EqualsValidator("RebateValueType", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, DramevioValuePercentageType.NotDefined));
            // RebateIncrement is required with both flags false, unlike RecordId and RebateValue.
            this.Add(new RequiredValidator("RebateIncrement", null, ValidationAction.ValidateBoth, false, false));
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// The checks stop at the first failure and add no custom message, so only false comes
        /// back.
        /// </summary>
        protected override bool ValidateGroup(IRebateStage item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            if (item.RebateIncrement < 0)
            {
                return false;
            }

            if (item.RebateValue < 0M)
            {
                return false;
            }

            // Only a percentage is range checked; a fixed value passes once it is not negative.
            if (item.RebateValueType != DramevioValuePercentageType.Percentage)
            {
                return true;
            }

            // For example a RebateValue of 100 passes and 100.01 fails.
            if (item.RebateValue > 100M)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
