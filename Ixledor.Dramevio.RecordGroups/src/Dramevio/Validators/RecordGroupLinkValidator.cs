/*
 * Validation rules for a record group link. On both add and modify, RecordGroupId and RecordId are
 * required. The rules are registered in the constructor, so every instance carries them alongside
 * the link manager passed to the base validator.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class RecordGroupLinkValidator : BaseDataValidator<IRecordGroupLink>
    {
        #region Constructors

        public RecordGroupLinkValidator(IRecordGroupLinkManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("RecordGroupId", null, ValidationAction.Add | ValidationAction.Modify, false, false));
            Add(new RequiredValidator("RecordId", null, ValidationAction.Add | ValidationAction.Modify, false, false));
        }

        #endregion
    }
}
