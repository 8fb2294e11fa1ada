/*
 * Validates keyword categories. A Name length rule is registered at construction, and
 * ValidateGroup fails when the manager's CheckForDuplicates reports the item as a duplicate.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Lib;

namespace Ixledor.Dramevio.Validators
{
    public class KeywordCategoryValidator : BaseDataValidator<IKeywordCategory>
    {
        #region Constructor

        ///<summary>
        /// Constructor
        ///</summary>
        public KeywordCategoryValidator(IKeywordCategoryManager manager) : base(manager)
        {
            // These are the same bounds of 1 and 100 as the alias Name rule.
            Add(new StringLengthValidator("Name", null, ValidationAction.IgnoreCaseUpdateOnly, 1, 100, false));
        }

        #endregion

        #region Check Group Rules

        ///<summary>
        /// Validate the group rules objects
        ///</summary>
        protected override bool ValidateGroup(IKeywordCategory item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // The cast relies on Manager being the IKeywordCategoryManager given to the
            // constructor. Unlike the alias check, how a duplicate is detected is decided inside
            // that manager.
            if (((IKeywordCategoryManager)Manager).CheckForDuplicates(item))
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
