/*
 * Data-contract named-pipe notification that carries free-text login progress. Its notification
 * type is not preset, so the sender must set it.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Dramevio.Lib.NamedPipes;

namespace Ixledor.Dramevio.BusinessObjects.NamedPipes
{
    [DataContract]
    public class LoginProgressIpcNotification : ILoginProgressIpcNotification
    {

        [DataMember(Name = "NotificationType")]
        public DramevioIpcNotificationType NotificationType { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }
}
