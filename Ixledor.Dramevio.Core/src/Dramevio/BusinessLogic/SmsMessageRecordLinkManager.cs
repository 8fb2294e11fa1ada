/*
 * Manages the links between SMS messages and records, and the conversation views built from them,
 * by forwarding calls to a typed SMS record-link DAO. Single-item and message-list queries run
 * through the base class's RunToListAdaptor. SelectConversationList instead maps conversation DTOs
 * by hand into SmsConversation objects, stamping each one with the static proxy's current user id.
 * The bulk operations first flatten their int id lists into a comma string with ListHelper before
 * calling the DAO. SetAsUnread is the only method that changes the object it is given, and only
 * after the DAO reports success. Validation is handled by an SmsMessageRecordLinkValidator
 * constructed with this manager.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.Api.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Sms;
using Ixledor.Dramevio.Interfaces.Sms.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.MessageQueue;
using Ixledor.Dramevio.Validators;


namespace Ixledor.Dramevio.BusinessLogic
{
    public class SmsMessageRecordLinkManager
        : BaseBusinessObjectManager<ISmsMessageRecordLink, SmsMessageRecordLink,
            ISmsMessageRecordLinkSelectDto, ISmsMessageRecordLinkDto>,
            ISmsMessageRecordLinkManager
    {

        #region Constructors
        /// <summary>
        /// Builds the DAO with no data proxy and leaves the option mode and user proxy at the main
        /// constructor's null defaults.
        /// </summary>
        public SmsMessageRecordLinkManager()
            : this(new SmsMessageRecordLinkDao(), new SmsMessageRecordLinkAdaptor()) { }

        public SmsMessageRecordLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new SmsMessageRecordLinkDao(dataProxy), new SmsMessageRecordLinkAdaptor(), managerOptionMode) { }


        /// <summary>
        /// Unlike the previous overload, this one passes the user proxy on to the base constructor.
        /// </summary>
        public SmsMessageRecordLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new SmsMessageRecordLinkDao(dataProxy), new SmsMessageRecordLinkAdaptor(), managerOptionMode, userProxy) { }

        public SmsMessageRecordLinkManager(ISmsMessageRecordLinkDao dao, ICommonWorkspaceAdaptor<ISmsMessageRecordLink, ISmsMessageRecordLinkSelectDto, ISmsMessageRecordLinkDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Kept as the typed interface because the conversation, bulk and read-state calls
            // below are members of ISmsMessageRecordLinkDao.
            _dao = dao;
            // Runs after the base constructor has completed.
            TableId = (int)DramevioTableId.SmsMessageRecordLink;
        }

        #endregion

        private readonly ISmsMessageRecordLinkDao _dao;

        #region ISmsMessageRecordLinkManager Members

        public ICollection<ISmsMessageRecordLink> Select(int id)
        {
            return RunToListAdaptor(() => _dao.Select(id));
        }

        /// <summary>
        /// The row bounds are nullable and are passed to the DAO unchanged. Any paging or null
        /// handling happens there, and each result row carries its RowNumber and TotalRecordCount.
        /// </summary>
        public ICollection<ISmsConversation> SelectConversationList(int userId, bool includeMarketingInOrder, int? startRowNumber, int? endRowNumber)
        {
            // Unlike the other queries, these DTOs are not sent through RunToListAdaptor; the loop
            // below maps them field by field.
            ICollection<ISmsConversationSelectDto> conversationList =
                _dao.SelectConversationList(userId, includeMarketingInOrder, startRowNumber, endRowNumber);

            List<ISmsConversation> returnList = new List<ISmsConversation>();

            foreach (ISmsConversationSelectDto dto in conversationList)
            {
                // Two fields are converted on the way through. MessageQueueDirection is cast to
                // its enum, and SenderTableId stays null when absent; otherwise it is cast to
                // DramevioTableId. CurrentUserId comes from the static proxy rather than the
                // userId argument, so the two can differ. CanToggleIsRead is derived from
                // MyIncomingMessageCount: a count of 0 gives false, while a count of 2 gives true.
                SmsConversation item = new SmsConversation()
                {
                    LatestSmsMessageRecordLinkId = dto.LatestSmsMessageRecordLinkId,
                    RecipientNumber = dto.RecipientNumber,
                    MessageQueueDirection = (MessageQueueDirection)dto.MessageQueueDirection,
                    LastMessageText = dto.LastMessageText,
                    IsBulkMessage = dto.IsBulkMessage,
                    SenderTableId = dto.SenderTableId == null ? null : (DramevioTableId)dto.SenderTableId,
                    SenderRecordId = dto.SenderRecordId,
                    UnreadMessageCount = dto.UnreadMessageCount,
                    SenderUserFirstName = dto.SenderUserFirstName,
                    SenderUserLastName = dto.SenderUserLastName,
                    TotalRecordCount = dto.TotalRecordCount,
                    RowNumber = dto.RowNumber,
                    CurrentUserId = StaticUserProxy.UserProxy.User.Id,
                    CanToggleIsRead = dto.MyIncomingMessageCount > 0
                };
                returnList.Add(item);
            }
            // When the DAO returns no rows, the result is an empty list rather than null.
            return returnList;
        }

        /// <summary>
        /// Select chat messages for a conversation
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public ICollection<ISmsMessageRecordLink> SelectConversationMessages(int userId, string number)
        {
            // The userId and number are passed to the DAO's SelectConversation as given, and its
            // rows are converted through RunToListAdaptor.
            return RunToListAdaptor(() => _dao.SelectConversation(userId, number));
        }

        /// <summary>
        /// Select all failed sms message record links
        /// </summary>
        /// <returns></returns>
        public ICollection<ISmsMessageRecordLink> SelectedFailedMessages(int userId)
        {
            // The userId is passed to the DAO unchanged, so any filtering by user is done there.
            return RunToListAdaptor(() => _dao.SelectedFailedMessages(userId));
        }

        /// <summary>
        /// Bulk update SMS message record links to given state
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="smsState"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool BulkUpdateSmsState(IEnumerable<int> idList, SmsState smsState, int userId)
        {
            // The id sequence is flattened into one comma string and the enum is cast to int, so
            // the DAO receives only primitive values.
            return _dao.BulkUpdateSmsState(ListHelper.ConvertIntListToCommaString(idList), (int)smsState, userId);
        }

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
        public bool BulkInsertUserRecordLinksForIncomingSms(int smsMessageId, string senderNumber, int userAssociationDays, bool isDefaultRecipientsAllLive, IEnumerable<int> defaultRecipientUserIdList, bool autoAddComments, int userId)
        {
            // Only the default recipient list is flattened into a comma string; every other
            // argument is passed to the DAO unchanged.
            return _dao.BulkInsertUserRecordLinksForIncomingSms(smsMessageId, senderNumber, userAssociationDays, isDefaultRecipientsAllLive, ListHelper.ConvertIntListToCommaString(defaultRecipientUserIdList), autoAddComments, userId);
        }

        /// <summary>
        /// Bulk insert comments into the selected outbound sms message record links
        /// </summary>
        /// <param name="smsMessageRecordLinkIdList"></param>
        /// <returns></returns>
        public bool OutboundSmsCommentInsert(IEnumerable<int> smsMessageRecordLinkIdList)
        {
            // The ids are flattened the same way as in BulkUpdateSmsState, and no user id is sent
            // with them.
            return _dao.OutboundSmsCommentInsert(ListHelper.ConvertIntListToCommaString(smsMessageRecordLinkIdList));
        }

        /// <summary>
        /// Mark any message record links to the given conversation number as read/unread
        /// </summary>
        /// <param name="number"></param>
        /// <param name="isRead"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool MarkConversationAs(string number, bool isRead, int userId)
        {
            // The same method handles both directions: isRead selects whether the conversation is
            // marked read or unread.
            return _dao.MarkConversationAs(number, isRead, userId);
        }

        /// <summary>
        /// Mark all conversations as read
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool MarkAllConversationsAsRead(int userId)
        {
            // Returns the DAO's boolean result unchanged.
            return _dao.MarkAllConversationsAsRead(userId);
        }

        /// <summary>
        /// Set sms message record link as unread
        /// </summary>
        /// <param name="smsMessageRecordLink"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool SetAsUnread(ISmsMessageRecordLink smsMessageRecordLink, int userId)
        {
            // Only the link's Id is sent to the DAO; the other fields of the object are not used
            // in the call.
            bool isSuccess = _dao.SetItemAsUnread(smsMessageRecordLink.Id, userId);

            // The in-memory object is updated only on success. On failure it keeps its previous
            // ModifiedUserId and SmsState, so it still matches what the DAO reported.
            if (isSuccess)
            {
                smsMessageRecordLink.ModifiedUserId = userId;
                // SentOrReceived is the state this method uses to represent unread.
                smsMessageRecordLink.SmsState = SmsState.SentOrReceived;
            }

            return isSuccess;
        }

        /// <summary>
        /// Update last message for specified number as unread
        /// </summary>
        /// <param name="number"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public int? UpdateLastMessageForNumberAsUnread(string number, int modifiedUserId)
        {
            // The nullable result is returned as the DAO produced it, without any check here.
            return _dao.UpdateLastMessageForNumberAsUnread(number, modifiedUserId);
        }

        #endregion

        #region Virtual Methods
        /// <summary>
        /// Gets the data validator for the concrete object.
        /// </summary>
        /// <returns></returns>
        protected override IBaseDataValidator<ISmsMessageRecordLink> GetDataValidator()
        {
            // Creates a new validator on each call, passing this manager to its constructor.
            return new SmsMessageRecordLinkValidator(this);
        }
        #endregion

    }
}
