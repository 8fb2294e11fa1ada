using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
	// This validator ensures that the item is safe to be committed to the repository
	// It should ideally have no dependencies on the user session
	public class CommunityPostReactionValidator : BaseDataValidator< ICommunityPostReaction >
	{
		public CommunityPostReactionValidator(ICommunityPostReactionManager manager) : base(manager)
		{
            // The only rule is that a reaction must belong to a post.
            Add(new RequiredValidator("CommunityPostId", true));
		}
	}
}
