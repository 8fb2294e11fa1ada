using System.Runtime.Serialization;
using Ixledor.Itris.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Itris.Lib.NamedPipes;

namespace Ixledor.Itris.BusinessObjects.NamedPipes
{
    /// <summary>
    /// Carries one progress text per notification, under the same NotificationType member name.
    /// </summary>
    [DataContract]
    public class LoginProgressIpcNotification : ILoginProgressIpcNotification
    {

        [DataMember(Name = "NotificationType")]
        public ItrisIpcNotificationType NotificationType { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }
}
