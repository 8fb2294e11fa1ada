/*
 * Validates keyword aliases. The constructor registers field rules on Name and KeywordId, and
 * ValidateGroup rejects an alias whose name matches another alias of the same keyword held by the
 * manager.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Lib;
using StringComparison = System.StringComparison;

namespace Ixledor.Dramevio.Validators
{
    public class KeywordAliasValidator : BaseDataValidator<IKeywordAlias>
    {
        #region Constructor

        ///<summary>
        /// Constructor
        ///</summary>
        public KeywordAliasValidator(IKeywordAliasManager manager) : base(manager)
        {
            // Name is checked against the bounds 1 and 100.
            Add(new StringLengthValidator("Name", null, ValidationAction.IgnoreCaseUpdateOnly, 1, 100, false));
            // KeywordId is registered twice, once with DatabaseOnly and once with CreateOnly, with
            // opposite last flags. Dropping either rule drops the check for that action.
            Add(new RequiredValidator("KeywordId", null, ValidationAction.DatabaseOnly, false, true));
            Add(new RequiredValidator("KeywordId", null, ValidationAction.CreateOnly, false, false));
        }

        #endregion

        #region Check Group Rules

        ///<summary>
        /// Validate the group rules objects
        ///</summary>
        protected override bool ValidateGroup(IKeywordAlias item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            foreach (var keywordAlias in Manager.Items)
            {
                // Names match ignoring case under the current culture. So "Red" and "RED" on
                // KeywordId 4 clash when their Ids differ, say 7 and 9. The entry with the item's
                // own Id is skipped, so an item never clashes with itself.
                if (string.Equals(keywordAlias.Name, item.Name, StringComparison.CurrentCultureIgnoreCase) && item.KeywordId == keywordAlias.KeywordId && keywordAlias.Id != item.Id)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
