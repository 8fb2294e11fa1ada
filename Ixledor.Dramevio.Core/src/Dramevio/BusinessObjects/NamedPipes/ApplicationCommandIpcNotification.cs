/*
 * Data-contract payload for named pipes that pairs a notification type with an application
 * command. The type is not preset here, so senders must set it.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Dramevio.Lib.NamedPipes;

namespace Ixledor.Dramevio.BusinessObjects.NamedPipes
{

    [DataContract]
	public class ApplicationCommandIpcNotification : IApplicationCommandIpcNotification
	{

		[DataMember(Name = "NotificationType")]
		public DramevioIpcNotificationType NotificationType { get; set; }

		[DataMember(Name = "Command")]
		public ApplicationCommandType Command { get; set; }
	}
}
