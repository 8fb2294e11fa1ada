/*
 * Checks placement time off. The constructor requires a start date and a category, requires a
 * placement on insert only, and limits NumberOfDays to 1 to 10000. ValidateGroup rejects an entry
 * whose dates overlap another entry for the same placement in the manager's items.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using System;
using System.Linq;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for placement time off object.
    /// </summary>
    [Serializable()]
    public class PlacementTimeOffValidator : BaseDataValidator<IPlacementTimeOff>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="manager">Placement time off manager</param>		
        public PlacementTimeOffValidator(IPlacementTimeOffManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("PlacementId", null, ValidationAction.Insert));
            Add(new RequiredValidator("StartDate", null, ValidationAction.All));
            Add(new RangeValidator("NumberOfDays", null, ValidationAction.All, 1, 10000));
            Add(new RequiredValidator("CategoryId", null, ValidationAction.All));
        }

        #endregion

        #region ValidateGroup

        protected override bool ValidateGroup(IPlacementTimeOff item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var result = true;
            // Two ranges overlap when the other entry starts on or before this entry ends and ends
            // on or after this entry starts, with both bounds inclusive. For example, an existing
            // entry for days 3 to 7 and a new entry for days 7 to 9 clash on day 7. The Id check
            // skips the item itself, and entries for other placements are ignored.
            if (Manager.Items.Any(existingIitem => existingIitem.Id != item.Id && existingIitem.PlacementId == item.PlacementId && existingIitem.StartDate <= item.EndDate && existingIitem.EndDate >= item.StartDate))
            {
                result = false;
                AddCustomExceptionMessage("StartDate", ValidationType.Duplicate);
            }

            return result;
        }

        #endregion
    }
}
