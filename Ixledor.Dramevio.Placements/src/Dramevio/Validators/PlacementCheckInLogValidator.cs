using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for placement check in log object.
    /// </summary>
    [Serializable()]
    public class PlacementCheckInLogValidator : BaseDataValidator<IPlacementCheckInLog>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="manager">Placement check in log manager</param>		
        public PlacementCheckInLogValidator(IPlacementCheckInLogManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("PlacementId", null, ValidationAction.All));
            Add(new EqualsValidator("PlacementId", null, ValidationAction.All, EqualValidationOption.NotEquals, PlacementCheckinLogResult.Success));
            Add(new RequiredValidator("CheckedForDate", null, ValidationAction.All));
            // A log entry whose result equals Success is rejected.
            Add(new EqualsValidator("Result", null, ValidationAction.All, EqualValidationOption.NotEquals, PlacementCheckinLogResult.Success));
        }

        #endregion
    }
}
