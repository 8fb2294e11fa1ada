using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for placement cover option object.
    /// </summary>
    [Serializable()]
    public class PlacementCoverOptionValidator : BaseDataValidator<IPlacementCoverOption>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="manager">Placement cover options manager</param>		
        public PlacementCoverOptionValidator(IPlacementCoverOptionManager manager)
            : base(manager)
        {
            // A cover option needs both its placement and its type list item.
            Add(new RequiredValidator("PlacementId", null, ValidationAction.All));
            Add(new RequiredValidator("TypeListItemId", null, ValidationAction.All));
        }

        #endregion
    }
}
