/*
 * Manages email server records the same way credentials are managed: the typed DAO supplies the
 * data, and the adaptor turns it into IEmailServer items through the base manager. SelectDefault
 * picks the flagged server from a full select. The convenience constructors create the DAO and
 * adaptor and chain into the last constructor, which passes them to the base and sets the table
 * id.
 */
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessLogic;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Linq;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class EmailServerManager : BaseBusinessObjectManager<IEmailServer, EmailServer, IEmailServerSelectDto, IEmailServerDto>, IEmailServerManager
    {
        private IEmailServerDao _dao;

        public EmailServerManager()
            : this(new EmailServerDao(), new EmailServerAdaptor())
        {
            _dao = (IEmailServerDao)base.Dao;
        }

        public EmailServerManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new EmailServerDao(dataProxy), new EmailServerAdaptor(), managerOptionMode)
        {
            _dao = (IEmailServerDao)base.Dao;  
        }

        public EmailServerManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new EmailServerDao(dataProxy), new EmailServerAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IEmailServerDao)base.Dao;
        }

        public EmailServerManager(IEmailServerDao dao, ICommonWorkspaceAdaptor<IEmailServer, IEmailServerSelectDto, IEmailServerDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            this._dao = dao;
            TableId = 256;
        }

        public IEmailServer SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IEmailServer> Select()
        {
            return RunToListAdaptor(() => _dao.Select(), false);
        }

        /// <summary>
        /// Loads all servers on each call and returns the first with IsDefault set, or null.
        /// EmailServerSuperManager relies on this both to read the default account and to choose
        /// which record its setter edits.
        /// </summary>
        public IEmailServer SelectDefault()
        {
            return this.Select().FirstOrDefault(es => es.IsDefault);
        }
        
        /// <summary>
        /// Supplies the base manager's validator hook with a new EmailServerValidator bound to this
        /// instance on each call.
        /// </summary>
        protected override IBaseDataValidator<IEmailServer> GetDataValidator()
        {
            return new EmailServerValidator(this);
        }        
    }
}
