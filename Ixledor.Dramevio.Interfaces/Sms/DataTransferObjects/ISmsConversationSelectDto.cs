using System;

namespace Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects
{
    public interface ISmsConversationSelectDto
    {
            /// <summary>
        /// One row per conversation in a paged list. TotalRecordCount repeats the full count on
        /// each row and RowNumber gives the row's position.
        /// </summary>
        int? LatestSmsMessageRecordLinkId { get; set; }
        string RecipientNumber { get; set; }
        byte MessageQueueDirection { get; set; }
        string LastMessageText { get; set; }
        bool IsBulkMessage { get; set; }
        int? SenderTableId { get; set; }
        int? SenderRecordId { get; set; }
        /// <summary>
        /// UnreadMessageCount and MyIncomingMessageCount are counted separately.
        /// </summary>
        int UnreadMessageCount { get; set; }
        string SenderUserFirstName { get; set; }
        string SenderUserLastName { get; set; }
        int TotalRecordCount { get; set; }
        int RowNumber { get; set; }
        int MyIncomingMessageCount { get; set; }
}
}
