/*
 * Validation rules for a record group radar. On add and modify, the Definition string, the
 * RecordGroupId and the RadarMode byte are all required. The constructor registers all three rules
 * and passes the generic business-object manager to the base validator.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class RecordGroupRadarValidator : BaseDataValidator<IRecordGroupRadar>
    {
        #region Constructors

        public RecordGroupRadarValidator(IBaseBusinessObjectManager<IRecordGroupRadar> manager) : base(manager)
        {
            Add(new RequiredValidator("Definition", null, ValidationAction.Add | ValidationAction.Modify, false, false));
            Add(new RequiredValidator("RecordGroupId", null, ValidationAction.Add | ValidationAction.Modify, false, false));
            Add(new RequiredValidator("RadarMode", null, ValidationAction.Add | ValidationAction.Modify, false, false));
        }

        #endregion
    }
}
