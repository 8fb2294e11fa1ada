/*
 * Serialisable SMS provider settings: provider kind, credentials, API key and virtual number.
 * IsMultiDirectional defaults to true. MaximumMessageLength is left out of serialisation, so after
 * deserialising it must be set separately.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.Components;
using Ixledor.Common.Lib.Enums.Sms;

namespace Ixledor.Common.BusinessObjects.Sms
{
	[DataContract]
	public class SmsProviderConfigurationData : ISmsProviderConfigurationData
	{
		#region Properties
		[DataMember(Name = "Provider")]
		public SmsProvider Provider { get; set; }

		[DataMember(Name = "IsMultiDirectional")]
		public bool IsMultiDirectional { get; set; } = true;

		[DataMember(Name = "UserName")]
		public string UserName { get; set; }

		[DataMember(Name = "Password")]
		public string Password { get; set; }

		[DataMember(Name = "ApiKey")]
		public string ApiKey { get; set; }

		[DataMember(Name = "VirtualNumber")]
		public string VirtualNumber { get; set; }

		[IgnoreDataMember]
		public int MaximumMessageLength { get; set; }
		#endregion
	}
}
