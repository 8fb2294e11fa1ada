/*
 * Mediator message describing a community post event, where the message type selects the action
 * and the post item and final input item travel alongside it.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class CommunityPostMediatorMessage : BaseMediatorMessage
    {
        public CommunityPostMediatorMessage()
        {
        }

        public CommunityPostMessageType MessageType { get; set; }
        public ICommunityPost CommunityPostItem { get; set; }
        public ICommunityPostInput FinalInputItem { get; set; }
    }
}
