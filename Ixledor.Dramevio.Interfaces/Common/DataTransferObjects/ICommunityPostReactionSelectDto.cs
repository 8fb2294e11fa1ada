using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunityPostReactionSelectDto : ICommonDataTransferObject, ICommunityPostReactionDto
    {
        string ReactionUserFirstName { get; set; }
        string ReactionUserLastName { get; set; }
        byte RecordAreaType { get; set; }
        int RootCommunityPostId { get; set; }
}
}
