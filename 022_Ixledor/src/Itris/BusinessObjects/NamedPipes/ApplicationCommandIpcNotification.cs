using System.Runtime.Serialization;
using Ixledor.Itris.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Itris.Lib.NamedPipes;

namespace Ixledor.Itris.BusinessObjects.NamedPipes
{

    /// <summary>
    /// Carries an application command; the type is carried in its own NotificationType member.
    /// </summary>
    [DataContract]
	public class ApplicationCommandIpcNotification : IApplicationCommandIpcNotification
	{

		[DataMember(Name = "NotificationType")]
		public ItrisIpcNotificationType NotificationType { get; set; }

		[DataMember(Name = "Command")]
		public ApplicationCommandType Command { get; set; }
	}
}
