/*
 * Carries an action notification through the mediator. Its type and message id are fixed when it
 * is built, while the custom text, duration, stop and activity flags and an optional message Guid
 * can be set afterwards.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{

    public class ActionNotificationMediatorMessage : BaseMediatorMessage
    {
        public ActionNotificationMediatorMessage(ActionNotificationType messageType, ActionNotificationMessageId messageId)
        {
            ActionNotificationType = messageType;
            ActionNotificationMessageId = messageId;
            // The message starts with no Guid, and callers that need one assign it after
            // construction.
            MessageGuid = null;
        }

        public string CustomMessage { get; set; }

        public ActionNotificationType ActionNotificationType { get; }

        public ActionNotificationMessageId ActionNotificationMessageId { get; }

        public ActionNotificationDurationType DurationType { get; set; }
        public bool CanStop { get; set; }
        public bool IsShowingActivity { get; set; }

        public Guid? MessageGuid { get; set; }
    }
}
