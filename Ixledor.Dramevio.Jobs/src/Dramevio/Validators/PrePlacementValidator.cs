/*
 * Requires a job, person, status list item and Liklihood before a pre-placement is saved, using
 * only the base validator's field rules.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Validators
{
    public class PrePlacementValidator : BaseDataValidator<IPrePlacement>
    {
        /// <summary>
        /// Adds no group-level checks, so these four required rules are all it enforces.
        /// </summary>
        public PrePlacementValidator(IPrePlacementManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("JobId"));
            Add(new RequiredValidator("PersonId"));
            Add(new RequiredValidator("StatusListItemId"));
            Add(new RequiredValidator("Liklihood"));
        }
    }
}
