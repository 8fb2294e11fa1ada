/*
 * Manages mailshot activity history records, loading them through a DAO via the shared base
 * manager. Every constructor ends in the one taking a DAO and adaptor. That constructor passes
 * both to the base and keeps the DAO for the single-id and unfiltered queries. Validation comes
 * from a validator bound to this manager.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class MailshotActivityHistoryManager
        : BaseBusinessObjectManager<IMailshotActivityHistory, MailshotActivityHistory, IMailshotActivityHistorySelectDto, IMailshotActivityHistoryDto>,
            IMailshotActivityHistoryManager
    {
        /// <summary>
        /// Held as IMailshotActivityHistoryDao so SelectFirst and Select can call its queries
        /// directly.
        /// </summary>
        private readonly IMailshotActivityHistoryDao _dao;

        /// <summary>
        /// Builds a default DAO and adaptor, and leaves the option mode and user proxy null.
        /// </summary>
        public MailshotActivityHistoryManager()
            : this(new MailshotActivityHistoryDao(), new MailshotActivityHistoryAdaptor())
        {
        }

        public MailshotActivityHistoryManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new MailshotActivityHistoryDao(dataProxy), new MailshotActivityHistoryAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Same as the data-proxy overload, but also passes the user proxy through to the base.
        /// </summary>
        public MailshotActivityHistoryManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new MailshotActivityHistoryDao(dataProxy), new MailshotActivityHistoryAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Every other constructor ends here. A null adaptor, mode or user proxy is passed to the
        /// base unchanged.
        /// </summary>
        public MailshotActivityHistoryManager(IMailshotActivityHistoryDao dao, ICommonWorkspaceAdaptor<IMailshotActivityHistory, IMailshotActivityHistorySelectDto, IMailshotActivityHistoryDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;

            // *** Change Table ***
            TableId = 12; // *** Table Id of dramevio_mailshot_history
        }

        /// <summary>
        /// Hands the id lookup to the DAO as a delegate to RunToAdaptor, which turns its result
        /// into one IMailshotActivityHistory.
        /// </summary>
        public IMailshotActivityHistory SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Returns every record the DAO yields, turned into IMailshotActivityHistory by the base
        /// list helper.
        /// </summary>
        public ICollection<IMailshotActivityHistory> Select()
        {
            return RunToListAdaptor(() => _dao.Select());
        }

        /// <summary>
        /// Gives the base a new validator, bound to this manager, on each call.
        /// </summary>
        protected override IBaseDataValidator<IMailshotActivityHistory> GetDataValidator()
        {
            return new MailshotActivityHistoryValidator(this);
        }
    }
}
