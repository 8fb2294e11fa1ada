/*
 * Extends a reaction with the reacting user's first and last names, the post's record area type
 * and the id of the root post.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunityPostReactionSelectDto : CommunityPostReactionDto, ICommunityPostReactionSelectDto
    {
        #region Public Properties

        public string ReactionUserFirstName { get; set; }
        public string ReactionUserLastName { get; set; }
        public byte RecordAreaType { get; set; }
        public int RootCommunityPostId { get; set; }

        #endregion
    }
}
