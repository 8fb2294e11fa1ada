using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ICommunityPostReactionManager : IBaseBusinessObjectManager<ICommunityPostReaction>
    {
        /// <summary>
        /// A null userId is passed straight to the DAO, which serves the post-wide request; a value
        /// narrows it to one user's reactions.
        /// </summary>
        ICollection<ICommunityPostReaction> Select(int communityPostId, int? userId);
    }
}
