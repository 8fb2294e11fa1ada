/*
 * Manages email server credential records: reads go through the typed DAO, and the base manager's
 * adaptor turns the results into IEmailServerCredential items. Lookups by address and by the
 * default flag search items that are already loaded or freshly selected. Every convenience
 * constructor builds a DAO and an adaptor, resolving the binary data helper from the IoC
 * container, and chains into the last constructor, which hands them to the base manager. The data
 * validator is created with this manager as its argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessLogic;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class EmailServerCredentialManager : BaseBusinessObjectManager<IEmailServerCredential, EmailServerCredential, IEmailServerCredentialSelectDto, IEmailServerCredentialDto>, IEmailServerCredentialManager
    {
        private IEmailServerCredentialDao _dao;

        public EmailServerCredentialManager()
            : this(new EmailServerCredentialDao(), new EmailServerCredentialAdaptor(IoC.Resolve<IBinaryDataHelper>()))
        {
            // Sets the typed field from the base manager's Dao after the chained constructor has
            // run; the cast requires the base to hold an IEmailServerCredentialDao.
            _dao = (IEmailServerCredentialDao)base.Dao;
        }

        public EmailServerCredentialManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new EmailServerCredentialDao(dataProxy), new EmailServerCredentialAdaptor(IoC.Resolve<IBinaryDataHelper>()), managerOptionMode)
        {
            _dao = (IEmailServerCredentialDao)base.Dao;  
        }

        public EmailServerCredentialManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new EmailServerCredentialDao(dataProxy), new EmailServerCredentialAdaptor(IoC.Resolve<IBinaryDataHelper>()), managerOptionMode, userProxy)
        {
            _dao = (IEmailServerCredentialDao)base.Dao;
        }

        public EmailServerCredentialManager(IEmailServerCredentialDao dao, ICommonWorkspaceAdaptor<IEmailServerCredential, IEmailServerCredentialSelectDto, IEmailServerCredentialDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            this._dao = dao;
            TableId = 257;
        }

        public IEmailServerCredential SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IEmailServerCredential> Select()
        {
            return RunToListAdaptor(() => _dao.Select(), false);
        }
        
        public IEmailServerCredential ItemByEmailAddressAndServerId(string emailAddress, int emailServerId)
        {
            return this.Items.FirstOrDefault(e => string.Equals(e.EmailAddress, emailAddress, StringComparison.CurrentCultureIgnoreCase) && e.EmailServerId == emailServerId);
        }


        /// <summary>
        /// Selects every credential and picks the first whose IsDefault is set; returns null when
        /// none is flagged, and if several carry the flag the first in Select order wins.
        /// </summary>
        public IEmailServerCredential SelectDefault()
        {
            return this.Select().FirstOrDefault(esc => esc.IsDefault);
        }
        
        protected override IBaseDataValidator<IEmailServerCredential> GetDataValidator()
        {
            return new EmailServerCredentialValidator(this);
        }
    }
}
