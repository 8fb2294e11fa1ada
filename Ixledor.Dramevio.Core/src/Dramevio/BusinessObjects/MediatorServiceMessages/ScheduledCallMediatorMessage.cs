/*
 * Carries one scheduled-call message type, fixed at construction.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class ScheduledCallMediatorMessage : BaseMediatorMessage
    {
        public ScheduledCallMediatorMessage(SchedulesCallsMessageType messageType)
        {
            MessageType = messageType;
        }

        public SchedulesCallsMessageType MessageType { get; }
    }
}
