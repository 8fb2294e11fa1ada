/*
 * Records one user's reaction to a community post as the post id, the reacting user id and a byte
 * reaction type.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunityPostReactionDto : CommonDataTransferObject, ICommunityPostReactionDto
    {
        #region Public Properties

        public int CommunityPostId { get; set; }
        public int ReactionUserId { get; set; }
        public byte ReactionType { get; set; }

        #endregion
    }
}
