using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class CommunityPostLinkValidator : BaseDataValidator<ICommunityPostLink>
    {
        public CommunityPostLinkValidator(ICommunityPostLinkManager manager)
            : base(manager)
        {
            // A link must point at a post and have a LinkType other than None.
            Add(new RequiredValidator("CommunityPostId", true));
            Add(new EqualsValidator("LinkType", CommunityPostLinkType.None));
        }

        protected override bool ValidateGroup(ICommunityPostLink item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // This group check adds no rules; it always passes and leaves validation to the field
            // rules.
            return true;
        }
    }
}
