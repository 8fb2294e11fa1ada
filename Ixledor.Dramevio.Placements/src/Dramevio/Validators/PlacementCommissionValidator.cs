/*
 * Checks a placement commission. The constructor requires the placement, table and record ids,
 * caps Reason at 500 characters and limits Percentage to 0 to 100. ValidateGroup then scans every
 * item the manager holds and rejects a commission that points to the same record in the same table
 * as another commission.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator for placement commission object.
    /// </summary>
    [Serializable()]
    public class PlacementCommissionValidator : BaseDataValidator<IPlacementCommission>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the validator.
        /// </summary>
        /// <param name="manager">Placement commission manager</param>		
        public PlacementCommissionValidator(IPlacementCommissionManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("PlacementId", null, ValidationAction.All));
            Add(new StringLengthValidator("Reason", null, ValidationAction.All, 0, 500));
            Add(new RangeValidator("Percentage", null, ValidationAction.All, 0, 100));
            Add(new RequiredValidator("TableId", null, ValidationAction.All));
            Add(new RequiredValidator("RecordId", null, ValidationAction.All));
        }

        #endregion

        #region ValidateGroup

        protected override bool ValidateGroup(IPlacementCommission item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // The scan stops at the first clash, and no custom message is added before returning
            // false.
            foreach (var i in Manager.Items)
            {
                // The Id comparison skips the item itself, so the item may already be in
                // Manager.Items. A match needs both RecordId and TableId to be equal.
                if (i.Id != item.Id && i.RecordId == item.RecordId && i.TableId == item.TableId)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
