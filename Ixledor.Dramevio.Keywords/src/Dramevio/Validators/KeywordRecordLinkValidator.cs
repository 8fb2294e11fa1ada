/*
 * Validates keyword record links. Three required-field rules are registered at construction, and
 * ValidateGroup rejects a link that repeats another one held by the manager.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Lib;

namespace Ixledor.Dramevio.Validators
{
    public class KeywordRecordLinkValidator : BaseDataValidator<IKeywordRecordLink>
    {
        #region Constructor

        ///<summary>
        /// Constructor
        ///</summary>
        public KeywordRecordLinkValidator(IKeywordRecordLinkManager manager) : base(manager)
        {
            Add(new RequiredValidator("KeywordId", null, ValidationAction.IgnoreCaseUpdateOnly, false, true));
            Add(new RequiredValidator("TableId", null, ValidationAction.IgnoreCaseUpdateOnly, false, false));
            Add(new RequiredValidator("RecordId", null, ValidationAction.IgnoreCaseUpdateOnly, false, true));
        }

        #endregion

        #region Check Group Rules

        ///<summary>
        /// Validate the group rules objects
        ///</summary>
        protected override bool ValidateGroup(IKeywordRecordLink item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // The loop stops at the first clash; an empty item list passes.
            foreach (var itemCheck in Manager.Items)
            {
                // A clash needs the same KeywordId, TableId and RecordId with a different Id. If
                // link 7 holds keyword 5 on table 2, record 40, a new link 9 with that same triple
                // fails. StartDate, Strength and the category and combined fields play no part, so
                // links that differ only in those still clash.
                if (itemCheck.KeywordId == item.KeywordId && (itemCheck.TableId == item.TableId && itemCheck.RecordId == item.RecordId) && (itemCheck.Id != item.Id))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
