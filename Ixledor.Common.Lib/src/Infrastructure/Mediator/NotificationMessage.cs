/*
 * Mediator notification carrying text, an option string, two type values, an optional command and
 * a list of attached items; both boolean flags start false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class NotificationMessage : BaseMediatorMessage
    {
        public NotificationMessage()
        {
            IsIgnoreForToast = false;
            IsRemoveItem = false;
            Items = new List<object>();
        }

        public string Message { get; set; }

        public string MessageOption { get; set; }

        public NotificationMessageType NotificationType { get; set; }
        public FeatureNotificationMessageType FeatureFeatureNotificationType { get; set; }
        public ICommand ActionCommand { get; set; }

        /// <summary>
        /// Created empty in the constructor and has no setter, so callers add to it rather than
        /// replace it.
        /// </summary>
        public List<object> Items { get; }
        /// <summary>
        /// True only for two or more items.
        /// </summary>
        public bool IsMultipleItems => Items?.Count > 1;
        public bool IsIgnoreForToast { get; set; }
        public bool IsRemoveItem { get; set; }

        /// <summary>
        /// Null when Items is empty.
        /// </summary>
        public object FirstItem => Items.FirstOrDefault();

    }
}
