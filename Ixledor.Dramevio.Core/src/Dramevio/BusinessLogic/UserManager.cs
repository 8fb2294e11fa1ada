/*
 * Manages user records: it loads users from the user data access object into the base manager's
 * item collection, filters or looks up those loaded items, and writes a few targeted changes back.
 * Select calls go through the base RunToAdaptor/RunToListAdaptor helpers, and IsFullSelect records
 * whether the last load was an unfiltered Select or a partial query. Lazy loading either calls
 * Select directly or goes through a file cache owned by the application data manager. The cache
 * path is used only when the manager was built with the constructor that takes that manager.
 * Workspaces handle validation and commits for single-user edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Common.BusinessObjects.Workspace;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class UserManager : BaseBusinessObjectManager<IUser, User, IUserSelectDto, IUserDto>,
        IUserManager
    {
        /// <summary>
        /// Typed reference to the same DAO handed to the base class, kept so the user-specific
        /// queries can be called without casting.
        /// </summary>
        private readonly IUserDao _dao;

        #region Special Constructor

        /// <summary>
        /// Set only by the constructor below. Every other constructor leaves it null, which makes
        /// RunLazyLoading skip the file cache.
        /// </summary>
        readonly IApplicationDataManager _applicationDataManager;

        /// <summary>
        /// Chains to a UserDao built without a data proxy and without a user proxy, then stores the
        /// cache owner.
        /// </summary>
        public UserManager(IBinaryDataHelper binaryDataHelper, IApplicationDataManager applicationDataManager) : this(new UserDao(), new UserAdaptor(binaryDataHelper))
        {
            this._applicationDataManager = applicationDataManager;
        }
        #endregion // Special Constructor

        #region Constructors/Destructor
        /// <summary>
        /// Unlike the two overloads below, this one passes no user proxy to the base class.
        /// </summary>
        public UserManager(IBinaryDataHelper binaryDataHelper, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new UserDao(dataProxy), new UserAdaptor(binaryDataHelper), managerOptionMode)
        {
        }
        /// <summary>
        /// This overload and the next differ only in parameter order. Both forward the user proxy
        /// as the last argument of the main constructor.
        /// </summary>
        public UserManager(IBinaryDataHelper binaryDataHelper, IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new UserDao(dataProxy), new UserAdaptor(binaryDataHelper), managerOptionMode, userProxy)
        {
        }
        public UserManager(IBinaryDataHelper binaryDataHelper, IDataProxy dataProxy, IUserProxy userProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new UserDao(dataProxy), new UserAdaptor(binaryDataHelper), managerOptionMode, userProxy)
        {
        }
        /// <summary>
        /// Main constructor that every other overload reaches. It stores the typed DAO and tags the
        /// manager with the User table id.
        /// </summary>
        public UserManager(IUserDao dao, ICommonWorkspaceAdaptor<IUser, IUserSelectDto, IUserDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;

            TableId = (int)DramevioTableId.User;
        }
        #endregion // Constructors/Destructor

        #region Public Properties
        /// <summary>
        /// Gets currentUser.
        /// </summary>
        public IUser CurrentUser => ItemById(UserProxy.User.Id);

        /// <summary>
        /// Counts over the items already held by the manager, so it reflects whatever the last load
        /// brought in.
        /// </summary>
        public int ActiveUserCount => Items.Count(user => user.IsActive);

        /// <summary>
        /// This property is used to signify whether or not a full select of users has taken place.
        /// </summary>
        public bool IsFullSelect { get; private set; }

        #endregion // Public Properties

        #region Public Methods
        /// <summary>
        /// Fetches a single user from the DAO by id and converts it through the adaptor.
        /// GetOrLoadUserById relies on this as its database fallback.
        /// </summary>
        public IUser SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IUser> SelectCurrentUsers()
        {
            // A filtered load, so the manager is no longer marked as holding every user.
            IsFullSelect = false;
            return RunToListAdaptor(() => _dao.SelectCurrentUsers());
        }

        public ICollection<IUser> SelectUnassignedUsers(UserGroupRecordType groupType)
        {
            return RunToListAdaptor(() => _dao.SelectUnassignedUsers((byte)groupType));
        }

        public ICollection<IUser> Select(int? userGroupId = null)
        {
            // The flag is raised only after the load returns, so a load that throws leaves the
            // previous value in place.
            var results = RunToListAdaptor(() => _dao.Select( userGroupId, false ));
            IsFullSelect = true;
            return results;
        }

        public ICollection<IUser> Select(int? userGroupId, bool includeSysData, DateTime? auditSinceDateTime = null)
        {
            var results = RunToListAdaptor(() => _dao.Select( userGroupId, includeSysData, auditSinceDateTime ));
            IsFullSelect = true;
            return results;
        }

        public IUser SelectByUserName(string userName)
        {
            return RunToAdaptor(() => _dao.SelectByUserName(userName));
        }

        /// <summary>
        /// Loads the users the DAO reports as missing logins, then calls DisableUpdates on this
        /// partial set.
        /// </summary>
        public ICollection<IUser> SelectUsersWithoutLogins()
        {
            IsFullSelect = false;
            var results = RunToListAdaptor(() => _dao.SelectMissingLogins());

            DisableUpdates();
            return results;
        }

        public ICollection<IUser> SelectLazyUsers()
        {
            IsFullSelect = false;
            var results = RunToListAdaptor(() => _dao.SelectLazyUsers());

            DisableUpdates();
            return results;
        }

        /// <summary>
        /// DisableUpdates is called before loading here, and the list returned by the load is
        /// discarded.
        /// </summary>
        public void SelectBasicUsers()
        {
            IsFullSelect = false;
            DisableUpdates();
            RunToListAdaptor(() => _dao.SelectBasicUsers());
        }

        /// <summary>
        /// Gets a user by their person id.
        /// </summary>
        /// <param name="personId">The person id.</param>
        /// <returns>The user (if found).</returns>
        public IUser GetUserByPerson(int personId)
        {
            return Items?.FirstOrDefault(obj => obj.PersonId == personId);
        }

        public IUser GetUserByUserName(string userName)
        {
            // Case-insensitive under the current culture, so "JSmith" matches a loaded "jsmith".
            // Returns null when nothing is loaded or nothing matches.
            return Items?.FirstOrDefault(obj => string.Equals(obj.UserName, userName, StringComparison.CurrentCultureIgnoreCase));
        }

        public ICollection<IUser> GetUsersByBrand(int brandId)
        {
            // Filtering the loaded items also clears the full-select flag. The same holds for the
            // department and division variants below. When Items is null, the result is null
            // rather than an empty list.
            IsFullSelect = false;

            return Items?.Where(obj => obj.BrandUserGroupId == brandId).ToList();
        }

        public ICollection<IUser> GetUsersByDepartment(int departmentId)
        {
            IsFullSelect = false;

            return Items?.Where(obj => obj.DepartmentUserGroupId == departmentId).ToList();
        }

        public ICollection<IUser> GetUsersByDivision(int divisionId)
        {
            IsFullSelect = false;

            return Items?.Where(obj => obj.DivisionUserGroupId == divisionId).ToList();
        }

        /// <summary>
        /// Edits through a modification workspace so the change goes through the workspace's
        /// commit, and returns the result of that commit.
        /// </summary>
        public bool UpdateControlledLoginState(IUser user, bool isControlled)
        {
            var workspace = CreateWorkSpaceForModification(user);

            workspace.Item.HasControlledLogin = isControlled;

            return workspace.Commit(true);
        }

        public void RemoveLoginsForEndedUsers(IGlobalSettingManager globalSettingManager, IIxledorHttpClientWrapper httpClient)
        {
            // Loads all users including system data, then keeps those whose end date is yesterday
            // or earlier and who have a system login or user. For example, on the 10th an end date
            // of the 9th qualifies and the 10th does not. A null EndDate makes the lifted
            // comparison false, so those users are excluded.
            var endedUsersWithLogin = Select(null,true).Where(o => o.EndDate?.Date <= DateTime.Today.AddDays(-1) && (o.HasSysLogin || o.HasSysUser)).ToList();

            if (endedUsersWithLogin.Count == 0)
                return;

            // Drop SQL login if user has one
            var sqlLoginManager = new SqlUserLoginManager(httpClient, globalSettingManager, IoC.Resolve<ICredential>());

            foreach(var user in endedUsersWithLogin ) 
            {
                // The drop call runs only for users flagged with HasSysUser. The database name
                // from the current login credentials is combined with the user name through
                // LoginHelper. A log line is written only when DropUser returns true.
                if (user.HasSysUser)
                {
                    if (sqlLoginManager.DropUser(LoginHelper.AddPrefixDatabaseName(globalSettingManager.UserProxy.LoginCredentials.DatabaseName , user.UserName), true))
                        Log.Info($"Dropped User and Login for {user.UserName} ({user.FirstName} {user.LastName})");
                }
            }
        }

        /// <summary>
        /// Writes to the database first. The in-memory user changes only if that write succeeds, so
        /// a failed call leaves the object as it was. ModifiedDateTime takes local time.
        /// </summary>
        public bool UpdateBasicDetails(IUser user, int modifiedUserId,
            string title, string firstName, string middleName, string lastName, string knownAs)
        {
            if (!_dao.UpdateBasicDetails(modifiedUserId, user.Id, title, firstName, middleName, lastName, knownAs))
                return false;

            user.ModifiedDateTime = DateTime.Now;
            user.ModifiedUserId = modifiedUserId;
            user.Title = title;
            user.FirstName = firstName;
            user.MiddleName = middleName;
            user.LastName = lastName;
            user.KnownAs = knownAs;

            return true;
        }

        /// <summary>
        /// Check to see if the user is in the collection, if not add.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public IUser GetOrLoadUserById(int userId)
        {
            // Try to get from cache
            var user = ItemById(userId);

            // If fails, get from db
            if (user == null)
            {
                // Falls back to the database when the user is not among the loaded items. A found
                // user is then added, so the next call is served from the loaded items.
                user = SelectFirst(userId);

                // Check user has been found
                if (user != null)
                {
                    // Add him to the collection if he is not already there.
                    AddItem(user);
                }
            }

            return user;
        }

        #endregion // Public Methods

        #region Protected Methods

        protected override IBaseDataValidator<IUser> GetDataValidator()
        {
            return new UserValidator(this);
        }

        protected override void AfterCreateWorkspace(Workspace<IUser> workSpace)
        {
            if (workSpace.Mode == WorkspaceAction.Insert)
            {
                // New users get today's date with no time part as their default start date. Modify
                // workspaces are left untouched.
                workSpace.Item.StartDate = DateTime.Now.Date;
            }
        }
        #endregion // Protected Methods

        /// <summary>
        /// Without a cache owner this falls back to a full Select. Otherwise the file cache
        /// decides.
        /// </summary>
        protected override void RunLazyLoading()
        {
            if (_applicationDataManager == null)
            {
                Select();
                return;
            }

            UseCache();
        }

        void UseCache()
        {
            if (_applicationDataManager == null)
                return;

            if (_applicationDataManager?.IsCacheAvailable(DramevioTableId.User)  ?? false)
            {
                // The cache path adds the deserialised users directly and does not touch
                // IsFullSelect.
                AddItems(_applicationDataManager.DeserialiseItemsFromFile<User>(DramevioTableId.User).ToList());
            }
            else
            {
                Select();

                // Browsing: Cache
                var cacheItems = Items.Select( item => ((User)item).Clone(true) ).ToList();
                _applicationDataManager?.SerialiseItemsToFile(cacheItems, DramevioTableId.User);
            }
        }
    }

}
