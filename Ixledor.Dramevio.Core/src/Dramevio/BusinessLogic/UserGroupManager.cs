/*
 * Manages user group records of several kinds, such as teams, access groups, departments and
 * brands, which share one item list and differ by RecordType. Lookups either query the DAO through
 * the adaptor helpers or filter the in-memory Items of the base manager. If an application data
 * manager is supplied, lazy loading reads a file cache for the UserGroup table when one is
 * available; otherwise it loads from the DAO and writes that cache.
 */
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Interfaces.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class UserGroupManager : BaseBusinessObjectManager<IUserGroup, UserGroup, IUserGroupSelectDto, IUserGroupDto>, IUserGroupManager
	{
		private readonly IUserGroupDao _dao;
		private readonly IApplicationDataManager _applicationDataManager;

		/// <summary>
		/// Only this constructor stores an application data manager, which turns on the file cache
		/// during lazy loading; it always uses Persistent mode.
		/// </summary>
		public UserGroupManager(IApplicationDataManager applicationDataManager)
			: this(new UserGroupDao(), new UserGroupAdaptor(), ManagerOptionMode.Persistent)
		{
			_dao = (IUserGroupDao)Dao;
			_applicationDataManager = applicationDataManager;
		}

		public UserGroupManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new UserGroupDao(dataProxy), new UserGroupAdaptor(), managerOptionMode)
		{
			_dao = (IUserGroupDao) Dao;
		}

		public UserGroupManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new UserGroupDao(dataProxy), new UserGroupAdaptor(), managerOptionMode, userProxy)
		{
			_dao = (IUserGroupDao) Dao;
		}

		/// <summary>
		/// Every other constructor ends here, where TableId is set to the UserGroup table id.
		/// </summary>
		public UserGroupManager(IUserGroupDao dao, ICommonWorkspaceAdaptor<IUserGroup, IUserGroupSelectDto, IUserGroupDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;
			TableId = (int)DramevioTableId.UserGroup;
		}

		public IUserGroup SelectFirst(int id)
		{
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		/// <summary>
		/// A null recordType becomes a null byte, so the DAO is queried without a type filter,
		/// which is the call lazy loading makes.
		/// </summary>
		public ICollection<IUserGroup> Select(UserGroupRecordType? recordType = null)
		{
			return RunToListAdaptor(() => _dao.Select((byte?)recordType));
		}

		public ICollection<IUserGroup> GetSubsetOf(UserGroupRecordType recordType)
		{
			// Transient mode is rejected before Items is read, and the six typed subset properties
			// below throw the same way.
			if (ManagerMode.ManagerOptionMode == ManagerOptionMode.Transient)
				throw new NotSupportedException("'GetSubsetOf' method is not supported in ManagerOptionMode.Transient");
			return Items.Where(i => i.RecordType == recordType).ToList();
		}

		/// <summary>
		/// Returns the first match in Items order, comparing names without regard to case but with
		/// spaces kept; null when nothing matches.
		/// </summary>
		public IUserGroup ItemByTypeAndName(UserGroupRecordType recordType, string name)
		{
			foreach (var userGroup in Items)
			{
				if (userGroup.RecordType == recordType && string.Equals(userGroup.Name, name, StringComparison.CurrentCultureIgnoreCase))
					return userGroup;
			}
			return null;
		}

		public IEnumerable<IUserGroup> UserGroups
		{
			get { return GetSubsetOf(UserGroupRecordType.UserGroup); }
		}

		public IEnumerable<IUserGroup> Teams
		{
			get { return GetSubsetOf(UserGroupRecordType.Team); }
		}

		public IEnumerable<IUserGroup> AccessGroups
		{
			get { return GetSubsetOf(UserGroupRecordType.AccessGroup); }
		}

		public ICollection<IUserGroup> Departments
		{
			get { return GetSubsetOf(UserGroupRecordType.Department); }
		}

		public ICollection<IUserGroup> Divisions
		{
			get { return GetSubsetOf(UserGroupRecordType.Division); }
		}

		public ICollection<IUserGroup> Brands
		{
			get { return GetSubsetOf(UserGroupRecordType.Brand); }
		}

		/// <summary>
		/// These checks read Items directly, so unlike the subset properties they do not throw in
		/// Transient mode.
		/// </summary>
		public bool ContainsBrands
		{
			get
			{
				return Items.Any(obj => obj.RecordType == UserGroupRecordType.Brand);
			}
		}

		public bool ContainsDivisions
		{
			get
			{
				return Items.Any(obj => obj.RecordType == UserGroupRecordType.Division);
			}
		}

		public bool ContainsDepartments
		{
			get
			{
				return Items.Any(obj => obj.RecordType == UserGroupRecordType.Department);
			}
		}

		public bool ContainsUserGroups
		{
			get
			{
				return Items.Any(obj => obj.RecordType == UserGroupRecordType.UserGroup);
			}
		}

		public bool ContainsTeams
		{
			get
			{
				return Items.Any(obj => obj.RecordType == UserGroupRecordType.Team);
			}
		}

		public bool ContainsAccessGroups
		{
			get
			{
				return Items.Any(obj => obj.RecordType == UserGroupRecordType.AccessGroup);
			}
		}

		/// <summary>
		/// Only the candidate's name is trimmed before the case-insensitive comparison. For
		/// example, candidate Id 5 named ' sales ' matches an item with Id 3 named 'Sales' of the
		/// same type, but never itself, because items with Id 5 are skipped. A null or empty name
		/// gives false.
		/// </summary>
		public bool CheckForDuplicates(IUserGroup userGroup)
		{
			if (string.IsNullOrEmpty(userGroup.Name))
				return false;
			var name = userGroup.Name.Trim();
			foreach (var item in Items)
			{
				if (item.Id != userGroup.Id)
					if (item.RecordType == userGroup.RecordType)
						if (string.Equals(item.Name, name, StringComparison.CurrentCultureIgnoreCase))
							return true;
			}
			return false;
		}

		protected override IBaseDataValidator<IUserGroup> GetDataValidator()
		{
			return new UserGroupValidator(this);
		}
		protected override void RunLazyLoading()
		{
			// With no application data manager there is no cache, so the whole list comes from the
			// DAO.
			if (_applicationDataManager == null)
				Select();
			else
				UseCache();
		}

		private void UseCache()
		{
			// A missing manager counts as having no cache.
			if (_applicationDataManager?.IsCacheAvailable(DramevioTableId.UserGroup) ?? false)
				AddItems(_applicationDataManager.DeserialiseItemsFromFile<UserGroup>(DramevioTableId.UserGroup).ToList<IUserGroup>());
			else
			{
				// On a cache miss the DAO load fills Items, and clones of those items are written
				// out for the next lazy load.
				Select();
				var list = Items.Select(item => ((UserGroup)item).Clone(true, false)).ToList();
				_applicationDataManager?.SerialiseItemsToFile(list, DramevioTableId.UserGroup);
			}
		}
	}
}
