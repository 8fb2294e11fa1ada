/*
 * Links one SMS message, by SmsMessageId, to one recipient record given as a table id and record
 * id, with the number used, a state code and the recipient's names.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

    public partial class SmsMessageRecordLinkDto : CommonDataTransferObject, ISmsMessageRecordLinkDto
    {
        public int SmsMessageId { get; set; }

        public int RecipientTableId { get; set; }

        public int RecipientRecordId { get; set; }

        public string RecipientNumber { get; set; }

        /// <summary>
        /// SmsState is an int code; CommunicationId and CommunicationLinkId below are optional.
        /// </summary>
        public int SmsState { get; set; }

        public string RecipientFirstName { get; set; }

        public string RecipientLastName { get; set; }

        public int? CommunicationId { get; set; }

        public int? CommunicationLinkId { get; set; }
    }
}
