/*
 * Carries one SMS message: optional sender table and record, sender number, text, direction code,
 * bulk flag, optional provider configuration and communication ids, and sender names.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

    public partial class SmsMessageDto : CommonDataTransferObject, ISmsMessageDto
    {
        public int? SenderTableId { get; set; }

        public int? SenderRecordId { get; set; }

        public string SenderNumber { get; set; }

        public string MessageText { get; set; }

        /// <summary>
        /// MessageQueueDirection is a byte code whose values are not defined in this class.
        /// </summary>
        public byte MessageQueueDirection { get; set; }

        public bool IsBulk { get; set; }

        public int? SmsProviderConfigurationId { get; set; }

        public int? CommunicationId { get; set; }

        public string SenderFirstName { get; set; }

        public string SenderLastName { get; set; }
    }
}
