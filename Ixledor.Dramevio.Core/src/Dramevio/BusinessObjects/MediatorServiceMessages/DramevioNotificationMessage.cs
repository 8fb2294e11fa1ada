/*
 * Mediator message wrapping one notification; the reference is set once in the constructor, which
 * does not reject null, and has a private setter.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Notifications.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class DramevioNotificationMessage : BaseMediatorMessage
    {
        public DramevioNotificationMessage(INotification notification)
        {
            Notification = notification;
        }

        public INotification Notification { get; private set; }
    }
}
