/*
 * The sole member, PostCreated, is 0, so an unset value already reads as PostCreated.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum CommunityPostMessageType
    {
        PostCreated
    }
}
