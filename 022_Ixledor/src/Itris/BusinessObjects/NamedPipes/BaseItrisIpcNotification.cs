using System.Runtime.Serialization;
using Ixledor.Itris.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Itris.Lib.NamedPipes;

namespace Ixledor.Itris.BusinessObjects.NamedPipes
{
	/// <summary>
	/// The other notification classes shown do not derive from this one; each declares
	/// NotificationType itself.
	/// </summary>
	[DataContract]
	public class BaseItrisIpcNotification : IBaseItrisIpcNotification
	{

		[DataMember(Name = "NotificationType")]
		public ItrisIpcNotificationType NotificationType { get; set; }

	}
}
