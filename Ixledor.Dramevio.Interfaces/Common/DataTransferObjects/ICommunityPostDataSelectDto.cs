namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunityPostDataSelectDto
    {
            string CommunityPostData { get; set; }
        string CommunityPostLinkData { get; set; }
        string CommunityPostReactionData { get; set; }
        string CommunityPostDocumentData { get; set; }
}
}
