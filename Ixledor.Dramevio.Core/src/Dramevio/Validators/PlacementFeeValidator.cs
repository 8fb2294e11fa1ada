/*
 * Checks a placement fee before it is saved. The constructor registers property rules for
 * BusinessTermsId and Value, and ValidateGroup adds a check whose allowed range for Value depends
 * on FeeType. ValidateGroup only returns false; it adds no message of its own.
 */
namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.PlacementFee"/>.
    /// </summary>
    public class PlacementFeeValidator : BaseDataValidator<IPlacementFee>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PlacementFeeValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public PlacementFeeValidator(IPlacementFeeManager manager)
            : base(manager)
        {
            // BusinessTermsId and Value take opposite settings for the two trailing flags.
            Add(new RequiredValidator("BusinessTermsId", null, ValidationAction.ValidateBoth, false, true));
            Add(new RequiredValidator("Value", null, ValidationAction.ValidateBoth, true, false));
        }
        #endregion

        #region Override Methods

        protected override bool ValidateGroup(IPlacementFee item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // Both percentage types bound Value to 0–100 inclusive, while StaticValue needs only a
            // non-negative value. For example, 150 passes as StaticValue but fails as
            // PercentageValue.
            switch (item.FeeType)
            {
                case PlacementFeeType.PercentageValue:
                {
                    return item.Value >= 0M && item.Value <= 100M;
                }

                case PlacementFeeType.StaticValue:
                {
                    return item.Value >= 0M;
                }

                case PlacementFeeType.PercentageScaled:
                {
                    // A null ScaleValueLimit passes. With Value 50 and ScaleValueLimit -1 the fee
                    // fails, even though Value is in range.
                    return item.Value >= 0M && item.Value <= 100M && (item.ScaleValueLimit >= 0M || item.ScaleValueLimit == null);
                }
            }

            // Any FeeType other than the three cases above fails.
            return false;
        }

        #endregion
    }
}
