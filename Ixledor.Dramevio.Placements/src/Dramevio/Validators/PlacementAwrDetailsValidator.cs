using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for placement Assignments Working Regulations details object.
    /// </summary>
    [Serializable()]
    public class PlacementAwrDetailsValidator : BaseDataValidator<IPlacementAwrDetails>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="manager">Placement Assignments Working Regulations details manager</param>		
        public PlacementAwrDetailsValidator(IPlacementAwrDetailsManager manager)
            : base(manager)
        {
            // Regulation details must always belong to a placement.
            Add(new RequiredValidator("PlacementId", null, ValidationAction.All));
        }

        #endregion
    }
}
