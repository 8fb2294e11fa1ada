using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ICommunityPostReactionDao : IBaseDataAccessObject<ICommunityPostReactionDto>
    {
            /// <summary>
        /// One procedure serves both reads: Id picks a single reaction, while CommunityPostId with
        /// an optional UserId lists a post's reactions.
        /// </summary>
        ICommunityPostReactionSelectDto SelectFirst(int id);
        /// <summary>
        /// A null userId is passed through, leaving the procedure to decide whether to return every
        /// user's reactions.
        /// </summary>
        ICollection<ICommunityPostReactionSelectDto> Select(int communityPostId, int? userId);
}
}
