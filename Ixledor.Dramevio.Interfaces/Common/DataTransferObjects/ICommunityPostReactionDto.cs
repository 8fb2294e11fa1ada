using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunityPostReactionDto : ICommonDataTransferObject
    {
            int CommunityPostId { get; set; }
        int ReactionUserId { get; set; }
        byte ReactionType { get; set; }
}
}
