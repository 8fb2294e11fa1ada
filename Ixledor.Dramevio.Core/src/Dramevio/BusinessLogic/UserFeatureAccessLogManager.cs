/*
 * Connects feature access log records to the base manager with their own data access object,
 * adaptor, validator and fixed table id. The class adds no queries of its own, so any reading or
 * saving comes from the base manager.
 */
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
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class UserFeatureAccessLogManager : BaseBusinessObjectManager<IUserFeatureAccessLog, UserFeatureAccessLog, IUserFeatureAccessLogSelectDto, IUserFeatureAccessLogDto>, IUserFeatureAccessLogManager
    {
        private readonly IUserFeatureAccessLogDao _dao;

        #region Constructors
#pragma warning disable IDE0021
        /// <summary>
        /// The default path passes only a new data access object and adaptor, so managerOptionMode
        /// and userProxy stay null. The body then reads the data access object back from the base.
        /// </summary>
        public UserFeatureAccessLogManager() : this(new UserFeatureAccessLogDao(), new UserFeatureAccessLogAdaptor())
        {
            _dao = (IUserFeatureAccessLogDao)base.Dao;
        }
#pragma warning restore IDE0021
        public UserFeatureAccessLogManager(IUserFeatureAccessLogDao dao, ICommonWorkspaceAdaptor<IUserFeatureAccessLog, IUserFeatureAccessLogSelectDto, IUserFeatureAccessLogDto> adapter = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adapter, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = 348;
        }
        #endregion
        #region Abstract methods
        /// <summary>
        /// Each call builds a new validator bound to this manager.
        /// </summary>
        protected override IBaseDataValidator<IUserFeatureAccessLog> GetDataValidator()
        {
            return new UserFeatureAccessLogValidator(this);
        }
        #endregion
    }
}
