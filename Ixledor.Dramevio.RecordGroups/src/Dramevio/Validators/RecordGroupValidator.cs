/*
 * Validation rules for a record group. On add and modify it checks the Name length and requires
 * TableId and RecordType. It also overrides the group-level check, so an item fails when the
 * record group manager reports it as a duplicate.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class RecordGroupValidator : BaseDataValidator<IRecordGroup>
    {
        #region Constructors

        public RecordGroupValidator(IRecordGroupManager manager)
            : base(manager)
        {
            // The 1 and 100 arguments bound the name length. For example, an empty name (length 0)
            // or a 101-character name falls outside that range.
            Add(new StringLengthValidator("Name", null, ValidationAction.Add | ValidationAction.Modify, 1, 100, false));
            Add(new RequiredValidator("TableId", null, ValidationAction.Add | ValidationAction.Modify, false, false));
            Add(new RequiredValidator("RecordType", null, ValidationAction.Add | ValidationAction.Modify, false, false));
        }

        #endregion

        #region Methods: Overridden

        /// <summary>
        /// This returns false when IsDuplicate reports a match. The cast to IRecordGroupManager
        /// relies on the manager given to the constructor, which is typed as that interface.
        /// </summary>
        protected override bool ValidateGroup(IRecordGroup item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            return !((IRecordGroupManager)Manager).IsDuplicate(item);
        }

        #endregion
    }
}
