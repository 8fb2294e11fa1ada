using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Sms.BusinessLogic
{
    public interface ISmsMessageRecordLinkManager : IBaseBusinessObjectManager<ISmsMessageRecordLink>
    {
            /// <summary>
        /// Bulk insert user record links for incoming sms message record links
        /// </summary>
        /// <param name="smsMessageId"></param>
        /// <param name="senderNumber"></param>
        /// <param name="userAssociationDays"></param>
        /// <param name="isDefaultRecipientsAllLive"></param>
        /// <param name="defaultRecipientUserIdList"></param>
        /// <param name="autoAddComments"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        bool BulkInsertUserRecordLinksForIncomingSms(int smsMessageId, string senderNumber, int userAssociationDays, bool isDefaultRecipientsAllLive, IEnumerable<int> defaultRecipientUserIdList, bool autoAddComments, int userId);
        /// <summary>
        /// The row numbers page the results, and null leaves the range to the DAO. Each DTO is
        /// mapped by hand, not through the adaptor.
        /// </summary>
        ICollection<ISmsConversation> SelectConversationList(int userId, bool includeMarketingInOrder, int? startRowNumber, int? endRowNumber);
        /// <summary>
        /// Bulk insert comments into the selected outbound sms message record links
        /// </summary>
        /// <param name="smsMessageRecordLinkIdList"></param>
        /// <returns></returns>
        bool OutboundSmsCommentInsert(IEnumerable<int> smsMessageRecordLinkIdList);
        /// <summary>
        /// Set sms message record link as unread
        /// </summary>
        /// <param name="smsMessageRecordLink"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        bool SetAsUnread(ISmsMessageRecordLink smsMessageRecordLink, int userId);
}
}
