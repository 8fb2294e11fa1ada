using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects
{
    public interface ISmsMessageDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Sender is identified by a TableId and RecordId pair; both are nullable and are expected
        /// to be null together.
        /// </summary>
        int? SenderTableId { get; set; }
        int? SenderRecordId { get; set; }
        string SenderNumber { get; set; }
        string MessageText { get; set; }
        byte MessageQueueDirection { get; set; }
        bool IsBulk { get; set; }
        /// <summary>
        /// A null SmsProviderConfigurationId leaves the choice of provider to other code.
        /// </summary>
        int? SmsProviderConfigurationId { get; set; }
        int? CommunicationId { get; set; }
        string SenderFirstName { get; set; }
        string SenderLastName { get; set; }
}
}
