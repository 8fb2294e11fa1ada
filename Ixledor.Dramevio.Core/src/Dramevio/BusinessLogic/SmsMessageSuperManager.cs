/*
 * Stores outbound and inbound SMS messages and the record links that tie each message to
 * recipients, and builds conversation lists for a user. For outbound messages the message is saved
 * first so its Id can be set on the link. For inbound messages it saves the message and then
 * bulk-links it to users using settings from the Dramevio provider configuration. Provider data
 * comes from an ISmsProviderConfigurationManager that is resolved and selected on first use and
 * then cached in _smsConfigManager. Conversation lists are enriched by matching each recipient
 * telephone number against stored communication entries and attaching the matched records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Sms.BusinessLogic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.SmsSettingProvider;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Lib.MessageQueue;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Country.BusinessLogic;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class SmsMessageSuperManager : BaseSuperManager, ISmsMessageSuperManager
    {
        #region Protected/Private Variables

        private readonly IGlobalSettingManager _globalSettingManager;
        /// <summary>
        /// Not readonly because it is filled lazily by the SmsConfigManager property on first
        /// access; read it only through that property.
        /// </summary>
        private ISmsProviderConfigurationManager _smsConfigManager;

        #endregion

        #region Constructor
        public SmsMessageSuperManager(IGlobalSettingManager globalSettingManager, IUserProxy userProxy, IDataProxy dataProxy, ManagerOptionMode? managerOptionMode = null) : base(userProxy, dataProxy, managerOptionMode)
        {
            _globalSettingManager = globalSettingManager;
            SmsMessageManager = new SmsMessageManager(userProxy, dataProxy, managerOptionMode);
            SmsMessageRecordLinkManager = new SmsMessageRecordLinkManager(userProxy, dataProxy, managerOptionMode);
        }
        /// <summary>
        /// base() runs first, so UserProxy, DataProxy and ManagerOptionMode read below are whatever
        /// the base constructor set.
        /// </summary>
        public SmsMessageSuperManager(IGlobalSettingManager globalSettingManager) : base()
        {
            _globalSettingManager = globalSettingManager;
            SmsMessageManager = new SmsMessageManager(UserProxy, DataProxy, ManagerOptionMode);
            SmsMessageRecordLinkManager = new SmsMessageRecordLinkManager(UserProxy, DataProxy, ManagerOptionMode);
        }

        #endregion

        #region Public Variables
        // Local Managers
        public ISmsMessageManager SmsMessageManager { get; }
        public ISmsMessageRecordLinkManager SmsMessageRecordLinkManager { get; }

        /// <summary>
        /// Falls back to 0 when no configuration has SmsProvider.Dramevio. Each read scans the
        /// configuration list again.
        /// </summary>
        public int SmsProviderConfigId
        {
            get
            {
                return SmsConfigManager.GetProviderByType(SmsProvider.Dramevio)?.Id ?? 0;
            }
        }


        public ISmsProviderConfiguration CurrentProvider
        {
            get
            {
                return SmsConfigManager.GetProviderByType(SmsProvider.Dramevio);
            }
        }

        /// <summary>
        /// Null when no Dramevio provider exists, in which case any member access on the result
        /// throws a NullReferenceException.
        /// </summary>
        public IDramevioSmsProviderConfigurationData ProviderConfig
        {
            get
            {
                return SmsConfigManager.GetProviderByType(SmsProvider.Dramevio)?.DramevioSmsProviderConfigurationData;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Saves the message, then links the recipient with the new message Id; the order matters
        /// because the link needs that Id. Returns true once both commits have run.
        /// </summary>
        public bool SendSmsMessage(ISmsMessage message, ISmsMessageRecordLink recipient)
        {
            int id = InsertSmsMessage(message);
            InsertSmsMessageRecordLink(id, recipient);
            return true;
        }
        /// <summary>
        /// Hands the message and every recipient to a single SuperInsert call on the message
        /// manager.
        /// </summary>
        public bool SendSmsMessage(ISmsMessage message, IList<ISmsMessageRecordLink> recipients)
        {
            SmsMessageManager.SuperInsert(message, recipients);
            return true;
        }
        public bool AddIncomingSmsMessage(string senderNumber, DateTime sentDateTime, string messageText, int userId)
        {
            // Create a new sms message from the incoming text message
            var smsMessage = SmsMessageManager.CreateWorkSpaceForInsert(null);
            smsMessage.Item.SenderNumber = senderNumber;
            smsMessage.Item.MessageText = messageText;
            smsMessage.Item.MessageQueueDirection = MessageQueueDirection.Inbound;
            // This is 0 when no Dramevio provider is configured.
            smsMessage.Item.SmsProviderConfigurationId = SmsProviderConfigId;

            // Commit(true) returns whether the save succeeded, and that value is also this
            // method's result.
            bool ret = smsMessage.Commit(true);

            // Create a new link record for the SmsMessage that has been saved.
            // This will trigger a bulk operation that will link the sms item to users that have sms 
            // recieved a communication from the sms sending number within the past 5 (default) days.
            if (ret)
            {
                // Runs only after the message is saved, because the links need its Id.
                // ProviderConfig is read here with no null check, so a Dramevio provider
                // configuration must exist.
                SmsMessageRecordLinkManager.BulkInsertUserRecordLinksForIncomingSms(smsMessage.Item.Id, senderNumber, ProviderConfig.UserAssociationDays, ProviderConfig.IsDefaultRecipientsAllLive, ProviderConfig.DefaultRecipientUserIdList, ProviderConfig.AutoAddComment, userId);
            }
            return ret;
        }
        public ICollection<ISmsConversation> SelectConversationList(int userId, bool includeMarketingInOrder, int? startRowNumber, int? endRowNumber)
        {
            // The message record link manager selects the rows. startRowNumber and endRowNumber
            // are passed through unchanged for paging.
            ICollection<ISmsConversation> responseList = SmsMessageRecordLinkManager.SelectConversationList(userId, includeMarketingInOrder, startRowNumber, endRowNumber);
            if (responseList != null && responseList.Count > 0)
            {
                LoadAssociatedRecords(responseList);
            }
            return responseList;
        }

        public bool OutboundSmsCommentInsert(IEnumerable<int> smsMessageRecordLinkIdList, int userId)
        {
            return SmsMessageRecordLinkManager.OutboundSmsCommentInsert(smsMessageRecordLinkIdList);
        }
        public bool MarkMessageAsRead(ISmsMessageRecordLink smsMessageRecordLink, int userId)
        {
            return SmsMessageRecordLinkManager.SetAsUnread(smsMessageRecordLink, userId);
        }
        public bool MarkMessageAsUnread(ISmsMessageRecordLink smsMessageRecordLink, int userId)
        {
            // Edits a workspace copy of the link and commits it, recording the acting user and
            // setting the state back to SmsState.New.
            var smsMessageRecordLinkToUpdate = SmsMessageRecordLinkManager.CreateWorkSpaceForModification(smsMessageRecordLink);
            smsMessageRecordLinkToUpdate.Item.ModifiedUserId = userId;
            smsMessageRecordLinkToUpdate.Item.SmsState = SmsState.New;
            return smsMessageRecordLinkToUpdate.Commit(true);
        }
        public bool HasAgentRunWithinMinutes(int numberOfMinutes)
        {
            // The boundary counts as a run: 5 minutes since the last run with numberOfMinutes 5
            // gives true, and 6 gives false.
            return SmsMessageManager.MinutesSinceLastRunSelect() <= numberOfMinutes;
        }
        public int LastRunMinutes()
        {
            return SmsMessageManager.MinutesSinceLastRunSelect();
        }



        #endregion

        #region Private Methods

        /// <summary>
        /// Resolves the manager through IoC and calls Select() only on the first access. Later
        /// reads return the same cached instance without selecting again.
        /// </summary>
        private ISmsProviderConfigurationManager SmsConfigManager
        {
            get
            {
                if (_smsConfigManager != null)
                    return _smsConfigManager;

                _smsConfigManager = IoC.Resolve<ISmsProviderConfigurationManager>();
                _smsConfigManager.Select();

                return _smsConfigManager;
            }
        }



        /// <summary>
        /// The Id is read from the workspace item after Commit(true), and
        /// InsertSmsMessageRecordLink uses it as SmsMessageId.
        /// </summary>
        private int InsertSmsMessage(ISmsMessage message)
        {
            var smsMessageWs = SmsMessageManager.CreateWorkSpaceForInsert(message);
            smsMessageWs.Commit(true);

            return smsMessageWs.Item.Id;
        }
        /// <summary>
        /// The message Id overwrites any SmsMessageId already on the recipient before the commit.
        /// </summary>
        private int InsertSmsMessageRecordLink(int smsMessageId, ISmsMessageRecordLink recipient)
        {
            var recordLinkWs = SmsMessageRecordLinkManager.CreateWorkSpaceForInsert(recipient);
            recordLinkWs.Item.SmsMessageId = smsMessageId;
            recordLinkWs.Commit(true);
            return recordLinkWs.Item.Id;
        }

        /// <summary>
        /// Match the incoming users to a database entity, fetch the records name and add it to the conversation items actual recipient list.
        /// </summary>
        private void LoadAssociatedRecords(ICollection<ISmsConversation> conversationItems)
        {
            // Works in two passes. The first collects national numbers for one bulk query, and the
            // second compares each conversation with each returned communication entry.
            if (conversationItems == null || conversationItems.Count == 0)
                return;

            List<string> incomingNumberList = new List<string>();
            // The default region is the IsoAlpha2 code of the current user's default country, and
            // both parse calls use it to read numbers with no country prefix.
            string defaultRegion = IoC.Resolve<ICountryManager>().ItemById(IoC.Resolve<IUserSettingManager>().Preferences.General.DefaultCountryCodeId).IsoAlpha2;

            foreach (var sms in conversationItems)
            {
                var incomingNumber = sms.RecipientNumber;
                // Conversations with no recipient number are left out of the query list.
                if (string.IsNullOrEmpty(incomingNumber))
                    continue;

                var recipient = Helpers.CommunicationHelper.ParseTelephoneNumber(incomingNumber, defaultRegion, true);
                incomingNumberList.Add(recipient.NationalNumber);
            }

            var commLink = IoC.Resolve<ICommunicationLinkManager>().SelectByContent(Ixledor.Dramevio.Lib.Communications.CommunicationMethodRecordType.TelephoneNumber, true, incomingNumberList);
            // If nothing matched the query, no conversation gets linked records.
            if (commLink.Count == 0)
                return;



            foreach (var sms in conversationItems)
            {
                // COMPARE THE CURRENT SMS ENTRY TO EACH ENTRY OF THE COMM URL LIST.
                foreach (var comm in commLink)
                {
                    // Both numbers are parsed again for every pair of conversation and
                    // communication entry, so the work grows with the product of the two counts.
                    var commU128ParsedPhone = Helpers.CommunicationHelper.ParseTelephoneNumber(comm.Content, defaultRegion);
                    var smsU128ParsedPhone = Helpers.CommunicationHelper.ParseTelephoneNumber(sms.RecipientNumber, defaultRegion, true);

                    // Two numbers match if both parse as valid and their national numbers are
                    // equal once spaces are removed ("20 1234 5678" equals "2012345678"), or if
                    // their SearchContent values are equal.
                    if ((commU128ParsedPhone.IsValid && smsU128ParsedPhone.IsValid && commU128ParsedPhone.NationalNumber.Replace(" ", "").Equals(smsU128ParsedPhone.NationalNumber.Replace(" ", ""))) || commU128ParsedPhone.SearchContent == smsU128ParsedPhone.SearchContent)
                    {
                        // A new link is built for every match, so one conversation can gain
                        // several records and one communication entry can be attached to several
                        // conversations.
                        var record = IoC.Resolve<ISmsMessageRecordLink>();
                        record.RecipientTableId = comm.TableId;
                        record.RecipientRecordId = comm.RecordId;
                        record.RecordImagePermissionGroup = comm.RecordImagePermissionGroup;
                        record.RecipientFirstName = comm.PersonFirstName;
                        record.RecipientLastName = comm.PersonLastName;
                        record.CompanyName = comm.CompanyName;
                        record.CommunicationId = comm.CommunicationId;
                        sms.AddLinkedRecord(record);
                    }
                }
            }

        }
        #endregion
    }
}
