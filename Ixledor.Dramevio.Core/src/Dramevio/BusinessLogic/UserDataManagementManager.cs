/*
 * Reads per-user record counts and moves or removes a user's group assignments across several
 * tables. Counts come back through the base adaptor. The update and delete methods call the data
 * access object directly with a fixed table id and return its boolean result, so nothing goes
 * through the base manager's workspaces or commit. Each reassign or delete method differs from its
 * siblings only in the table id it passes.
 */
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Common.Interfaces;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class UserDataManagementManager : BaseBusinessObjectManager<IUserDataRecordCounts, UserDataRecordCounts, IUserDataManagementSelectDto>, IUserDataManagementManager
	{
		private IUserDataManagementDao _dao;

		public UserDataManagementManager() : this(new UserDataManagementDao(), new UserDataManagementAdaptor()) { }
		public UserDataManagementManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new UserDataManagementDao(dataProxy), new UserDataManagementAdaptor(), managerOptionMode) { }
		public UserDataManagementManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new UserDataManagementDao(dataProxy), new UserDataManagementAdaptor(), managerOptionMode, userProxy) { }
        public UserDataManagementManager(IUserDataManagementDao dao, IAdaptor<IUserDataRecordCounts, IUserDataManagementSelectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Keeps the data access object for the direct group calls below; unlike the sibling
            // managers, this constructor sets no TableId.
            this._dao = dao;
        }

		public IUserDataRecordCounts Select(int userId)
		{
			// Wraps the count query in the base adaptor call, which returns its result as a single
			// IUserDataRecordCounts.
			return this.RunToAdaptor(() => { return this._dao.SelectCounts(userId); } );
		}

        #region Reassign Groups
        /// <summary>
        /// Reassigns the user's groups for one table to newUserId in a single data access call.
        /// Nothing is queued in a workspace, and the caller gets the data access object's result as
        /// is.
        /// </summary>
        public bool UpdateApplicantGroups(int userId, int newUserId)
        {
            return _dao.UpdateGroups(userId, 1/*tableId*/, newUserId);
        }

		public bool UpdateCompanyGroups(int userId, int newUserId)
		{
			return _dao.UpdateGroups(userId, 2/*tableId*/, newUserId);
		}

        public bool UpdateContactGroups(int userId, int newUserId)
        {
            return _dao.UpdateGroups(userId, 3/*tableId*/, newUserId);
        }

		public bool UpdateJobGroups(int userId, int newUserId)
		{
			return _dao.UpdateGroups(userId, 4/*tableId*/, newUserId);
		}

		public bool UpdatePlacementGroups(int userId, int newUserId)
		{
			return _dao.UpdateGroups(userId, 6/*tableId*/, newUserId);
		}
		#endregion

        #region Delete Groups
        /// <summary>
        /// Removes the user's groups for one table. Like the reassign methods, it goes straight to
        /// the data access object and takes no newUserId.
        /// </summary>
        public bool DeleteApplicantGroups(int userId)
        {
            return _dao.DeleteGroups(userId, 1/*tableId*/);
        }

        public bool DeleteCompanyGroups(int userId)
        {
            return _dao.DeleteGroups(userId, 2/*tableId*/);
        }

        public bool DeleteContactGroups(int userId)
        {
            return _dao.DeleteGroups(userId, 3/*tableId*/);
        }

        public bool DeleteJobGroups(int userId)
        {
            return _dao.DeleteGroups(userId, 4/*tableId*/);
        }

        public bool DeletePlacementGroups(int userId)
        {
            return _dao.DeleteGroups(userId, 6/*tableId*/);
        }
		#endregion

		#region Abstract methods
		protected override IBaseDataValidator<IUserDataRecordCounts> GetDataValidator() { return null; }
        #endregion
    }
}
