using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.MessageQueue;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Sms.BusinessObjects
{
    public interface ISmsMessage : ICommonBusinessObject
    {
            MessageQueueDirection MessageQueueDirection { get; set; }
        string SenderNumber { get; set; }
        /// <summary>
        /// Null when no provider configuration is recorded for the message.
        /// </summary>
        int? SmsProviderConfigurationId { get; set; }
        DramevioTableId? SenderTableId { get; set; }
        int? SenderRecordId { get; set; }
        List<ISmsMessageRecordLink> Recipients { get; set; }
        string MessageText { get; set; }
        bool IsBulk { get; set; }
        int? CommunicationId { get; set; }
        string SenderFirstName { get; set; }
        string SenderLastName { get; set; }
}
}
