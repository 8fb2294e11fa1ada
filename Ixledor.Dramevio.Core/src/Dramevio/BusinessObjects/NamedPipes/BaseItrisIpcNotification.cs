/*
 * Smallest named-pipe notification: a data contract whose only member is its notification type.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Dramevio.Lib.NamedPipes;

namespace Ixledor.Dramevio.BusinessObjects.NamedPipes
{
	[DataContract]
	public class BaseDramevioIpcNotification : IBaseDramevioIpcNotification
	{

		[DataMember(Name = "NotificationType")]
		public DramevioIpcNotificationType NotificationType { get; set; }

	}
}
