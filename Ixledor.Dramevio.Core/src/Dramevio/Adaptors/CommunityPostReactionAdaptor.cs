/*
 * Maps community post reactions between the select DTO, the ICommunityPostReaction business object
 * and the plain DTO. Only the select path fills the reacting user's first and last name, the
 * record area and the root post id. The DTO paths carry just the post id, the user id and the
 * reaction type, which is a byte in the DTO and an enum in the business object.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class CommunityPostReactionAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<ICommunityPostReaction, ICommunityPostReactionSelectDto, ICommunityPostReactionDto>
    {
        /// <summary>
        /// ReactionType and RecordAreaType are cast straight to their enums, so an unknown code
        /// becomes an unnamed enum value rather than an error.
        /// </summary>
        public override ICommunityPostReaction CreateBusinessObject(ICommunityPostReactionSelectDto item)
        {
            return new CommunityPostReaction
            {
                CommunityPostId = item.CommunityPostId,
                ReactionUserId = item.ReactionUserId,
                ReactionType = (Lib.Common.CommunityPostReactionType)item.ReactionType,
                ReactionUserFirstName = item.ReactionUserFirstName,
                ReactionUserLastName = item.ReactionUserLastName,
                RecordAreaType = (Lib.Common.CommunityPostArea)item.RecordAreaType,
                RootCommunityPostId = item.RootCommunityPostId
            };
        }

        public override ICommunityPostReaction CreateBusinessObjectFromDto(ICommunityPostReactionDto item)
        {
            return new CommunityPostReaction
            {
                CommunityPostId = item.CommunityPostId,
                ReactionUserId = item.ReactionUserId,
                ReactionType = (Lib.Common.CommunityPostReactionType)item.ReactionType
            };
        }

        public override ICommunityPostReactionDto CreateDataTransferObject(ICommunityPostReaction item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.CommunityPostReactionDto
            {
                CommunityPostId = item.CommunityPostId,
                ReactionUserId = item.ReactionUserId,
                ReactionType = (byte)item.ReactionType
            };
        }
    }
}
