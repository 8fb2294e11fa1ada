using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Sms.DataAccessObjects
{
    public interface ISmsMessageRecordLinkDao : IBaseDataAccessObject<ISmsMessageRecordLinkDto>
    {
            /// <summary>
        /// Start and end row numbers may both be null and are passed through unchanged, so paging
        /// or its absence is decided by the procedure.
        /// </summary>
        ICollection<ISmsConversationSelectDto> SelectConversationList(int userId, bool includeMarketingInOrder, int? startRowNumber, int? endRowNumber);
        ICollection<ISmsMessageRecordLinkSelectDto> SelectConversation(int userId, string number);
        ICollection<ISmsMessageRecordLinkSelectDto> SelectedFailedMessages(int userId);
        /// <summary>
        /// The id list is one string handed to the procedure as a single parameter; its format must
        /// match what the procedure splits on.
        /// </summary>
        bool BulkUpdateSmsState(string idList, int smsState, int userId);
        /// <summary>
        /// The recipient user id list is passed as one string, just like the id list in the bulk
        /// state update, and it goes to the procedure unparsed.
        /// </summary>
        bool BulkInsertUserRecordLinksForIncomingSms(int smsMessageId, string senderNumber, int userAssociationDays, bool isDefaultRecipientsAllLive, string defaultRecipientUserIdList, bool autoAddComments, int userId);
        /// <summary>
        /// Takes a single string of link ids and adds comments for outbound messages in one call
        /// rather than one call per link.
        /// </summary>
        bool OutboundSmsCommentInsert(string smsMessageRecordLinkIdList);
        bool MarkConversationAs(string number, bool isRead, int userId);
        bool MarkAllConversationsAsRead(int userId);
        /// <summary>
        /// The caller's user id is sent as ModifiedUserId here, whereas the other read-state calls
        /// send it as UserId.
        /// </summary>
        bool SetItemAsUnread(int smsMessageRecordLinkId, int userId);
        /// <summary>
        /// Returns the scalar from the procedure as a nullable int, so a null result reaches the
        /// caller as null rather than as zero.
        /// </summary>
        int? UpdateLastMessageForNumberAsUnread(string number, int modifiedUserId);
        ICollection<ISmsMessageRecordLinkSelectDto> Select(int id);
}
}
