using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class CommunityPostValidator : BaseDataValidator<ICommunityPost>
    {
        public CommunityPostValidator(ICommunityPostManager manager)
            : base(manager)
        {
            // Every post needs the posting user and a RecordAreaType other than None.
            this.Add(new RequiredValidator("PostedByUserId"));
            this.Add(new EqualsValidator("RecordAreaType", CommunityPostArea.None));
        }

        #region Validation rules

        /// <summary>
        /// <para>If this post has no parent, the category is required.</para>
        /// </summary>
        /// <param name="item">The item to validate</param>
        /// <param name="mode">The workspace action</param>
        /// <param name="validateAllErrors">Whether or not to validate all errors</param>
        /// <param name="isCommit">Whether or not the request is for a commit</param>
        /// <returns>true if the validation passes; otherwise false</returns>
        protected override bool ValidateGroup(ICommunityPost item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // Replies, which have a parent post, take no category; a top-level post without a
            // category fails here.
            if (!item.ParentCommunityPostId.HasValue)
            {
                if (!item.CategoryListItemId.HasValue)
                {
                    AddCustomExceptionMessage("CategoryListItemId", ValidationType.Required);
                    return false;
                }
            }

            return true;
        }

        #endregion

    }
}
