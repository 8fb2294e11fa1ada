/*
 * Data contract that ties an SMS message record link id to a delivery state and a provider
 * configuration id, each serialised under the name of its property.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.Components;
using Ixledor.Common.Lib.Enums.Sms;

namespace Ixledor.Common.BusinessObjects.Sms
{
	[DataContract]
	public class LinkSmsMessage : ILinkSmsMessage
	{
		#region Properties
		[DataMember(Name = "SmsMessageRecordLinkId")]
		public int SmsMessageRecordLinkId { get; set; }

		[DataMember(Name = "SmsState")]
		public SmsState SmsState { get; set; }

		[DataMember(Name = "SmsProviderConfigurationId")]
		public int SmsProviderConfigurationId { get; set; }
		#endregion
	}
}
