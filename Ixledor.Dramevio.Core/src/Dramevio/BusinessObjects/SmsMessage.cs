/*
 * Carries one SMS message: the sender as an optional table and record reference with number and
 * name, the text, direction and bulk flag, provider configuration and communication ids, and the
 * list of recipient links. It holds data only.
 */
using System.Collections.Generic;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.MessageQueue;


namespace Ixledor.Dramevio.BusinessObjects
{
	public class SmsMessage : CommonBusinessObject, ISmsMessage
	{
		public DramevioTableId? SenderTableId { get; set; }

		public int? SenderRecordId { get; set; }

		public string SenderNumber { get; set; }

		public string MessageText { get; set; }

		public MessageQueueDirection MessageQueueDirection { get; set; }

		public bool IsBulk { get; set; }

		public int? SmsProviderConfigurationId { get; set; }

		public int? CommunicationId { get; set; }

		public string SenderFirstName { get; set; }

		public string SenderLastName { get; set; }

		public List<ISmsMessageRecordLink> Recipients { get; set; }
	}
}
