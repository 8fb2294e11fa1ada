/*
 * Validates parent-child keyword relationships. The constructor makes both keyword ids required in
 * two action modes, and ValidateGroup rejects a pair that another relationship in the manager
 * already holds.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Lib;

namespace Ixledor.Dramevio.Validators
{
    public class KeywordRelationshipValidator : BaseDataValidator<IKeywordRelationship>
    {
        #region Constructor

        ///<summary>
        /// Constructor
        ///</summary>
        public KeywordRelationshipValidator(IKeywordRelationshipManager manager) : base(manager)
        {
            // required parent keyword field
            Add(new RequiredValidator("ParentKeywordId", "ParentKeywordId requires a value", ValidationAction.DatabaseOnly, false, true));
            // Each id gets one DatabaseOnly rule and one CreateOnly rule with opposite last flags.
            // Both rules share the same message, so the text alone does not tell which mode
            // failed.
            Add(new RequiredValidator("ParentKeywordId", "ParentKeywordId requires a value", ValidationAction.CreateOnly, false, false));
            // required child keyword field
            Add(new RequiredValidator("ChildKeywordId", "ChildKeywordId requires a value", ValidationAction.DatabaseOnly, false, true));
            Add(new RequiredValidator("ChildKeywordId", "ChildKeywordId requires a value", ValidationAction.CreateOnly, false, false));
        }

        #endregion

        #region Check Group Rules

        ///<summary>
        /// Validate the group rules objects
        ///</summary>
        protected override bool ValidateGroup(IKeywordRelationship relationship, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // check for existing keyword relations
            foreach (var keywordRelationship in Manager.Items)
            {
                // The pair is matched in order. An existing relationship with parent 3 and child 8
                // blocks another 3-to-8 relationship with a different Id, but not 8-to-3, whose
                // roles are reversed. The entry with the item's own Id is skipped.
                if (keywordRelationship.ChildKeywordId == relationship.ChildKeywordId && keywordRelationship.ParentKeywordId == relationship.ParentKeywordId && (keywordRelationship.Id != relationship.Id))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
