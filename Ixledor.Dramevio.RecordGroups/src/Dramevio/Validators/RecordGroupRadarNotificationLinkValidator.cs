/*
 * Validation rules for a radar notification link. On add and modify, RecordGroupRadarId and UserId
 * are required. The constructor takes the generic business-object manager for the link type rather
 * than a dedicated manager interface, and hands it straight to the base validator.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class RecordGroupRadarNotificationLinkValidator : BaseDataValidator<IRecordGroupRadarNotificationLink>
    {
        #region Constructors

        public RecordGroupRadarNotificationLinkValidator(IBaseBusinessObjectManager<IRecordGroupRadarNotificationLink> manager) : base(manager)
        {
            Add(new RequiredValidator("RecordGroupRadarId", null, ValidationAction.Add | ValidationAction.Modify, false, false));
            Add(new RequiredValidator("UserId", null, ValidationAction.Add | ValidationAction.Modify, false, false));
        }

        #endregion
    }
}
