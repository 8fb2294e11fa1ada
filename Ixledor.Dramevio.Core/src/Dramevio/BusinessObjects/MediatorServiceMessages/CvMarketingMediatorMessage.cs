/*
 * Mediator message for an action on an existing CV marketing event; the type and event ID are
 * fixed at construction, while the submitting flag and close count remain settable after sending.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class CvMarketingMediatorMessage : BaseMediatorMessage
    {
        public CvMarketingMediatorMessage(CvMarketingMessageType messageType, int cvMarketingEventId)
        {
            CvMarketingEventId = cvMarketingEventId;
            MessageType = messageType;
        }

        public CvMarketingMessageType MessageType { get; }
        public int CvMarketingEventId { get; }
        public bool IsCurrentlySubmitting { get; set; }
        public int CloseCount { get; set; }
    }
}
