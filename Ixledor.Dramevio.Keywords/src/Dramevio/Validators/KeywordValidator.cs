/*
 * Validates keywords. The constructor registers rules for category, name and description, and
 * ValidateGroup rejects a keyword that has no name or that the manager's CheckForDuplicates
 * reports as a duplicate.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Lib;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// validates the object for the bussiness requirements.
    /// </summary>
    public class KeywordValidator : BaseDataValidator<IKeyword>
    {
        #region Constructor

        ///<summary>
        /// Constructor
        ///</summary>
        public KeywordValidator(IKeywordManager manager) : base(manager)
        {
            // required category field
            Add(new RequiredValidator("KeywordCategoryId", null, ValidationAction.IgnoreCaseUpdateOnly, false, false));
            // required name field
            Add(new StringLengthValidator("Name", null, ValidationAction.IgnoreCaseUpdateOnly, 1, 60, false));
            // Description's lower bound is 0 where Name's is 1, and its upper bound is 200 against
            // Name's 60.
            Add(new StringLengthValidator("Description", null, ValidationAction.IgnoreCaseUpdateOnly, 0, 200, false));
        }

        #endregion

        #region Check Group Rules

        ///<summary>
        /// Validate the group rules objects
        ///</summary>
        protected override bool ValidateGroup(IKeyword item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // This check runs first, so a null or empty name fails before CheckForDuplicates is
            // called, and that method never sees one.
            if (string.IsNullOrEmpty(item.Name))
            {
                return false;
            }
            // The cast relies on Manager being the IKeywordManager that was passed to the
            // constructor.
            if (((IKeywordManager)Manager).CheckForDuplicates(item))
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
