/*
 * Data contract for a received SMS. It holds the sender number, send date and message text, each
 * serialised under the name of its property.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.Components;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.BusinessObjects.Sms
{
	[DataContract]
	public class InboundSmsMessage : IInboundSmsMessage
	{		
		#region Properties
		[DataMember(Name = "SenderNumber")]
		public string SenderNumber { get; set; }

		[DataMember(Name = "SendDate")]
		public DateTime SendDate { get; set; }

		[DataMember(Name = "MessageText")]
        public string MessageText { get; set; }
		#endregion
	}
}
