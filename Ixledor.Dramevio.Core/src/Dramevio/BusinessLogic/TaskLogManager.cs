/*
 * Manages task log records by pairing a TaskLogDao and a TaskLogAdaptor with the shared base
 * manager, and adds two operations on top of it. The proxy-taking constructors build the DAO and
 * adaptor themselves and chain to the DAO-taking constructor. That constructor hands them to the
 * base and keeps a typed reference for the task-log-specific DAO calls. Select filters by an
 * application type and returns adapted business objects, CleanUp goes straight to the DAO, and
 * validation comes from a TaskLogValidator bound to this manager.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// TaskLog manager
    /// </summary>
    public class TaskLogManager : BaseBusinessObjectManager<ITaskLog, 
            TaskLog,
            ITaskLogSelectDto,
            ITaskLogDto>, ITaskLogManager
    {
        /// <summary>
        /// Typed handle on the same DAO object given to the base, kept so Select and CleanUp can
        /// call ITaskLogDao members directly.
        /// </summary>
        private ITaskLogDao _dao;

        #region constructors

        /// <summary>
        /// TaskLogManager Ctor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TaskLogManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : 
            this(new TaskLogDao(dataProxy), new TaskLogAdaptor(), managerOptionMode)
        {
            // Reads the DAO back from the inherited Dao property with an explicit cast, which
            // throws InvalidCastException if that object does not implement ITaskLogDao.
            _dao = (ITaskLogDao) Dao;
        }

        /// <summary>
        /// TaskLogManager Ctor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TaskLogManager(IUserProxy userProxy = null, IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null) : 
            this(new TaskLogDao(dataProxy), new TaskLogAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (ITaskLogDao)Dao;
        }

        /// <summary>
        /// TaskLogManager Constructor
        /// </summary>
        /// <param name="dao"></param>
        public TaskLogManager(ITaskLogDao dao, 
            ICommonWorkspaceAdaptor<ITaskLog, ITaskLogSelectDto, ITaskLogDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy=null) :
            base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Sets the inherited TableId to this manager's fixed constant.
            TableId = 286;
        }

        #endregion

        #region IDataManager Members
        
        /// <summary>
        /// Select
        /// </summary>
        /// <returns>ICollection'ITaskLog</returns>
        public ICollection<ITaskLog> Select(IxledorApplicationType? applicationType)
        {
            // A null applicationType stays null through the cast to int?; otherwise the enum's
            // integer value goes to the DAO. The DAO call is wrapped in a lambda and handed to
            // RunToListAdaptor, whose result becomes the returned ITaskLog collection.
            return RunToListAdaptor(()=>_dao.Select((int?) applicationType));
        }
        #endregion

        #region Functional Methods
        /// <summary>
        /// <para>Cleans up task log records</para>
        /// </summary>
        public bool CleanUp()
        {
            // Returns the DAO's boolean unchanged, without passing through the adaptor.
            return _dao.CleanUp();
        }

        /// <summary>
        /// Creates a new validator on every call and passes this manager to it.
        /// </summary>
        protected override IBaseDataValidator<ITaskLog> GetDataValidator()
        {
            return new TaskLogValidator(this);
        }

        #endregion
    }
}
