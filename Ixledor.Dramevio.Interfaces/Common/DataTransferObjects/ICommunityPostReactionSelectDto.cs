using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunityPostReactionSelectDto : ICommonDataTransferObject
    {
            int CommunityPostId { get; set; }
        int ReactionUserId { get; set; }
        byte ReactionType { get; set; }
        string ReactionUserFirstName { get; set; }
        string ReactionUserLastName { get; set; }
        byte RecordAreaType { get; set; }
        int RootCommunityPostId { get; set; }
}
}
