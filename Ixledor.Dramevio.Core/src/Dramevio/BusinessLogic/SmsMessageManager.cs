/*
 * Manages SMS message records by sending each operation to an SMS message DAO. The constructors
 * build that DAO and an adaptor and hand both to the base manager. They also keep the DAO in a
 * typed field so the SMS-specific calls below can use it. SuperInsert is the only method with
 * logic of its own: it checks the sender table and record ids, fills in the creating user and that
 * user's name from the static user proxy, and turns the recipient links into one XML SQL
 * parameter. Every other member forwards to the DAO, either directly or through RunToListAdaptor,
 * and validation is handled by an SmsMessageValidator bound to this manager.
 */
using System;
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
using Ixledor.Common.DataProxies.Helpers;


namespace Ixledor.Dramevio.BusinessLogic
{
    public class SmsMessageManager
        : BaseBusinessObjectManager<ISmsMessage, SmsMessage,
            ISmsMessageSelectDto, ISmsMessageDto>,
            ISmsMessageManager
    {

        #region Constructors
        /// <summary>
        /// Builds the DAO with no data proxy and leaves the option mode and user proxy at the main
        /// constructor's null defaults.
        /// </summary>
        public SmsMessageManager()
            : this(new SmsMessageDao(), new SmsMessageAdaptor()) { }

        /// <summary>
        /// No user proxy is passed here, so the main constructor sends null for it to the base.
        /// </summary>
        public SmsMessageManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new SmsMessageDao(dataProxy), new SmsMessageAdaptor(), managerOptionMode) { }


        public SmsMessageManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new SmsMessageDao(dataProxy), new SmsMessageAdaptor(), managerOptionMode, userProxy) { }

        public SmsMessageManager(ISmsMessageDao dao, ICommonWorkspaceAdaptor<ISmsMessage, ISmsMessageSelectDto, ISmsMessageDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Keeps a typed reference because SuperInsert, SendSelect and the run-tracking calls
            // are members of ISmsMessageDao.
            _dao = dao;
            // Set in the constructor body, which runs after the base constructor has finished.
            TableId = (int)DramevioTableId.SmsMessage;
        }

        #endregion

        private readonly ISmsMessageDao _dao;

        #region ISmsMessageManager Members

        public ICollection<ISmsMessage> Select(int id)
        {
            // RunToListAdaptor receives the DAO call as a lambda and produces the collection of
            // ISmsMessage items.
            return RunToListAdaptor(() => _dao.Select(id));
        }

        /// <summary>
        /// Super insert SMS message
        /// </summary>
        /// <param name="smsMessage"></param>
        /// <param name="recipientXmlData"></param>
        /// <returns></returns>
        public int SuperInsert(ISmsMessage smsMessage, IEnumerable<ISmsMessageRecordLink> recipientXmlData)
        {
            // The null-conditional also throws when smsMessage itself is null. Without this check,
            // the nullable-to-int casts below would fail with a less descriptive exception.
            if (smsMessage?.SenderTableId == null || smsMessage.SenderRecordId == null)
                throw new Exception("SMS Message must have a valid record and table id");

            // CreatedUserId falls back to the static proxy's current user id. The first and last
            // names always come from the static proxy, even when CreatedUserId points to another
            // user. The direction is narrowed to byte before it is passed.
            return _dao.SuperInsert(smsMessage.CreatedUserId ?? StaticUserProxy.UserProxy.User.Id,
                 (int)smsMessage.SenderTableId, (int)smsMessage.SenderRecordId,
                 smsMessage.SenderNumber, smsMessage.MessageText, (byte)smsMessage.MessageQueueDirection, smsMessage.IsBulk,
                 smsMessage.SmsProviderConfigurationId,
                 smsMessage.CommunicationId, StaticUserProxy.UserProxy.User.FirstName, StaticUserProxy.UserProxy.User.LastName,
                 recipientXmlData.ToXmlSqlParameter());
        }

        /// <summary>
        /// Select outgoing SMS messages that are currently queued to send
        /// </summary>
        /// <returns></returns>
        public ICollection<ISmsMessage> SendSelect()
        {
            // Like Select, the DAO call is wrapped so its rows come back as ISmsMessage items.
            return RunToListAdaptor(() => _dao.SendSelect());
        }

        /// <summary>
        /// Called when the SMS Send Queue last ran
        /// </summary>
        public void LastRunUpdate()
        {
            // No value is returned; the update happens entirely inside the DAO.
            _dao.LastRunUpdate();
        }

        /// <summary>
        /// Select the minutes since the SMS Send Queue last ran
        /// </summary>
        /// <returns></returns>
        public int MinutesSinceLastRunSelect()
        {
            // Returns the DAO's LastRunSelect value unchanged, with no conversion to minutes in
            // this method.
            return _dao.LastRunSelect();
        }

        /// <summary>
        /// Delete tables with a retention policy
        /// </summary>
        /// <param name="retentionDays"></param>
        /// <returns></returns>
        public bool Delete(int retentionDays)
        {
            // Passes the DAO's boolean result back to the caller unchanged.
            return _dao.Delete(retentionDays);
        }

        #endregion

        #region Virtual Methods
        /// <summary>
        /// Gets the data validator for the concrete object.
        /// </summary>
        /// <returns></returns>
        protected override IBaseDataValidator<ISmsMessage> GetDataValidator()
        {
            // Creates a new validator on each call, passing this manager to its constructor.
            return new SmsMessageValidator(this);
        }
        #endregion

    }
}
