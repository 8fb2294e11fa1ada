/*
 * Manages login name records. It loads them through a DAO via the shared base manager and offers
 * the loaded names that have no user attached. Every constructor ends in the one taking a DAO and
 * adaptor. That constructor passes both to the base and keeps the DAO for the unfiltered Select
 * query.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class LoginNameManager
        : BaseBusinessObjectManager<ILoginName, Ixledor.Dramevio.BusinessObjects.LoginName, ILoginNameSelectDto, ILoginNameDto>,
            ILoginNameManager
    {
        /// <summary>
        /// Held as ILoginNameDao so Select can call the login-name query directly.
        /// </summary>
        private readonly ILoginNameDao _dao;

        /// <summary>
        /// Builds a default DAO and adaptor, and leaves the option mode and user proxy null.
        /// </summary>
        public LoginNameManager():
            this(new LoginNameDao(), new LoginNameAdaptor())
        {
        }

        public LoginNameManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null):
            this(new LoginNameDao(dataProxy), new LoginNameAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Same as the data-proxy overload, but also passes the user proxy through to the base.
        /// </summary>
        public LoginNameManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new LoginNameDao(dataProxy), new LoginNameAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Every other constructor ends here. A null adaptor, mode or user proxy is passed to the
        /// base unchanged.
        /// </summary>
        public LoginNameManager(ILoginNameDao dao, ICommonWorkspaceAdaptor<ILoginName, ILoginNameSelectDto, ILoginNameDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;

            // *** Change Table ***
            TableId = 7; // *** Table Id of dramevio_login_name
        }

        /// <summary>
        /// Returns every record the DAO yields, turned into ILoginName by the base list helper.
        /// </summary>
        public ICollection<ILoginName> Select()
        {
            return RunToListAdaptor(() => _dao.Select());
        }

        /// <summary>
        /// Builds a new list on every read, so callers get a snapshot of Items at that moment.
        /// Names whose User is null count as available. An empty Items gives an empty list.
        /// </summary>
        public IEnumerable<ILoginName> ItemsByAvailable
        {
            get
            {
                IList<ILoginName> output = new List<ILoginName>();
                foreach (var item in Items)
                {
                    if(item.User == null) output.Add(item);
                }
                return output;
            }
        }

        /// <summary>
        /// Gives the base a new validator, bound to this manager, on each call.
        /// </summary>
        protected override IBaseDataValidator<ILoginName> GetDataValidator()
        {
            return new LoginNameValidator(this);
        }
    }
}
