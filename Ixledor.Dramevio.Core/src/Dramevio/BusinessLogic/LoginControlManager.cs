/*
 * Manages a user's login control records. It loads them through a DAO via the shared base manager,
 * then checks the loaded Items to decide whether a login at a given server time, machine and IP
 * address is allowed, blocked or not controlled. Every constructor ends in the one that takes a
 * DAO and adaptor. That constructor passes both to the base and keeps the DAO for the id and user
 * queries. GetCurrentLoginStatus reads only the Items the base manager holds at the time of the
 * call.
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
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The generic arguments give the base the interface, concrete business object, select DTO and
    /// DTO types for a login control record.
    /// </summary>
    public class LoginControlManager
        : BaseBusinessObjectManager<ILoginControl, LoginControl, ILoginControlSelectDto, ILoginControlDto>,
            ILoginControlManager
    {
        /// <summary>
        /// Held as ILoginControlDao so SelectFirst and Select can call the login-control queries
        /// directly.
        /// </summary>
        private readonly ILoginControlDao _dao;

        /// <summary>
        /// Builds a default DAO and adaptor, and leaves the option mode and user proxy null.
        /// </summary>
        public LoginControlManager()
            : this(new LoginControlDao(), new LoginControlAdaptor())
        {
        }

        /// <summary>
        /// Wraps the given data proxy in a new DAO; the user proxy goes on as null.
        /// </summary>
        public LoginControlManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new LoginControlDao(dataProxy), new LoginControlAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Same as the data-proxy overload, but also passes the user proxy through to the base.
        /// </summary>
        public LoginControlManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new LoginControlDao(dataProxy), new LoginControlAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Every other constructor ends here. A null adaptor, mode or user proxy is passed to the
        /// base unchanged.
        /// </summary>
        public LoginControlManager(ILoginControlDao dao, ICommonWorkspaceAdaptor<ILoginControl, ILoginControlSelectDto, ILoginControlDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;

            // *** Change Table ***
            TableId = 9; // *** Table Id of dramevio_login_control
        }

        /// <summary>
        /// Hands the id lookup to the DAO as a delegate to the base helper RunToAdaptor, which
        /// turns its result into the ILoginControl returned.
        /// </summary>
        public ILoginControl SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Same pattern for all records of one user, with the list helper producing the collection.
        /// </summary>
        public ICollection<ILoginControl> Select(int userId)
        {
            return RunToListAdaptor(() => _dao.Select(userId));
        }
        /// <summary>
        /// Allowed beats Blocked, and Blocked beats NoControl. Items evaluating to Blocked,
        /// NoControl, Allowed return Allowed at the third item. Blocked, NoControl returns Blocked.
        /// An empty Items returns NoControl at once.
        /// </summary>
        public LoginControlActionType GetCurrentLoginStatus(DateTime serverTime, string machineName, string ipAddress)
        {
            var userLoginResult = LoginControlActionType.NoControl;
            if (Items.Count == 0) return LoginControlActionType.NoControl;


            foreach (var item in Items)
            {
                // Any state other than Allowed or Blocked leaves the running result unchanged.
                switch (item.LoginState(serverTime, machineName, ipAddress))
                {
                    case LoginControlActionType.Allowed:
                        return LoginControlActionType.Allowed;
                    case LoginControlActionType.Blocked:
                        userLoginResult = LoginControlActionType.Blocked;
                        break;
                }
            }
            return userLoginResult;
        }

        public DateTime? NextStartDateTime(int userId, DateTime serverTime, string machineName, string ipAddress)
        {
            foreach (var item in Items)
            {
                // *** Item leads to a block for this user ***
                if (item.UserId == userId && item.LoginAction == LoginControlActionType.Blocked)
                {
                    foreach (var item2 in Items)
                    {
                        // *** Find Lat Allowed Item ***
                        if (item.LoginAction == LoginControlActionType.Allowed && item2.LoginState(serverTime, machineName, ipAddress) == LoginControlActionType.Allowed)
                        {
                            // *** Calculate Next Start Date ***
                            serverTime = item2.EndDate.Value.AddDays(1);
                        }
                    }
                    // *** Find Appropriate Next Start Datetime ***
                    item.NextStartTime(serverTime);
                }
            }

            return null;
        }

        public DateTime? NextEndDateTime(int userId, DateTime serverTime, string machineName, string ipAddress)
        {
            DateTime itemTime = DateTime.Now;
            // *** Find date after period end ***
            itemTime.AddDays(30);
            foreach (var item in Items)
            {
                if (item.UserId == userId)
                {

                    item.OccursOnDate(itemTime);

                }
            }
            return null;
        }

        /// <summary>
        /// Gives the base a new validator, bound to this manager, on each call.
        /// </summary>
        protected override IBaseDataValidator<ILoginControl> GetDataValidator()
        {
            return new LoginControlValidator(this);
        }
    }
}
