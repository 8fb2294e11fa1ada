using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for placement refund object.
    /// </summary>
    [Serializable()]
    public class PlacementRefundValidator : BaseDataValidator<IPlacementRefund>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="manager">Placement refund manager</param>		
        public PlacementRefundValidator(IPlacementRefundManager manager)
            : base(manager)
        {
            // A refund needs its placement and a refund value.
            Add(new RequiredValidator("PlacementId", null, ValidationAction.All));
            Add(new RequiredValidator("RefundValue", null, ValidationAction.All));
        }

        #endregion
    }
}
