/*
 * Represents one conversation row in an SMS list: the latest message link, recipient number,
 * direction code, last text, bulk flag, sender and the unread and incoming message counts.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

    public partial class SmsConversationSelectDto : CommonDataTransferObject, ISmsConversationSelectDto
    {
        public int? LatestSmsMessageRecordLinkId { get; set; }

        public string RecipientNumber { get; set; }

        public byte MessageQueueDirection { get; set; }

        public string LastMessageText { get; set; }

        public bool IsBulkMessage { get; set; }

        /// <summary>
        /// TotalRecordCount and RowNumber are declared on the row itself rather than on a wrapper,
        /// so paging figures travel with each row object.
        /// </summary>
        public int TotalRecordCount { get; set; }

        public int RowNumber { get; set; }

        /// <summary>
        /// The sender table and record ids are both nullable, so a conversation row can carry no
        /// sender record.
        /// </summary>
        public int? SenderTableId { get; set; }

        public int? SenderRecordId { get; set; }

        public int UnreadMessageCount { get; set; }

        public string SenderUserFirstName { get; set; }

        public string SenderUserLastName { get; set; }

        public int MyIncomingMessageCount { get; set; }
    }
}
