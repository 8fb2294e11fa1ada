using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	/// Holds custom methods that run SQL to get the data for managing DataGroup objects
	/// </summary>
	public class DataGroupManager : Ixledor.Common.Managers.BaseBusinessObjectManager<IDataGroup, DataGroup, IDataGroupSelectDto, IDataGroupDto>, IDataGroupManager
	{
		/// <summary>
		/// Typed view of the base Dao, kept for the DataGroup-specific queries such as
		/// SelectDataForUser.
		/// </summary>
		private readonly IDataGroupDao _dao;
		/// <summary>
		/// Stays null in every constructor shown, so lazy loading reads straight from the database
		/// unless it is set elsewhere.
		/// </summary>
		private readonly IApplicationDataManager _applicationDataManager;

		#region Constructors

		/// <summary>
		/// Constructor for use by ATG. NOT FOR CUSTOMER USE!
		/// </summary>
		public DataGroupManager()
			: this(new DataGroupDao(null), new DataGroupAdaptor())
		{
			this._dao = (IDataGroupDao)this.Dao;
			this._applicationDataManager = null;
		}
		/// <summary>
		/// Constructor for use by ATG. NOT FOR CUSTOMER USE!
		/// </summary>
		/// <param name="dataProxy">Provides access to the database.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		public DataGroupManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new DataGroupDao(dataProxy), new DataGroupAdaptor(), managerOptionMode)
		{
			this._dao = (IDataGroupDao)this.Dao;
		}
		/// <summary>
		/// Constructor for use by customers. Please use this for all calls to the library.
		/// </summary>
		/// <param name="userProxy">Object containing details of the user and their access rights.</param>
		/// <param name="dataProxy">Provides access to the database.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		public DataGroupManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new DataGroupDao(dataProxy), new DataGroupAdaptor(), managerOptionMode, userProxy)
		{
			this._dao = (IDataGroupDao)this.Dao;
		}
		/// <summary>
		/// Constructor for use by ATG
		/// </summary>
		/// <param name="dao">Data access object to interact with the database.</param>
		/// <param name="adaptor">Adaptor for converting data.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		/// <param name="userProxy">Object containing details of the user and their access rights.</param>
		public DataGroupManager(IDataGroupDao dao, ICommonWorkspaceAdaptor<IDataGroup, IDataGroupSelectDto, IDataGroupDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			this._dao = dao;
			// Same table id that UseCache passes when it checks, reads and writes the file cache.
			this.TableId = (int)DramevioTableId.DataGroup;
		}
		#endregion Constructors

		#region ManagerMethods

		/// <summary>
		/// Gets a single object from the database matching the provided ID.
		/// </summary>
		/// <param name="id">ID of the DataGroup to be found.</param>
		/// <returns>DataGroup object loaded from the database.</returns>
		public IDataGroup SelectFirst(int id)
		{
			return this.RunToAdaptor(() => _dao.SelectFirst(id));
		}

		/// <summary>
		/// Gets a collection of objects matching the provided filtering criteria.
		/// </summary>
		/// <param name="recordType">Either filters by this value or is unused if Null.</param>
		/// <returns>Collection of DataGroup objects loaded from the database.</returns>
		public ICollection<IDataGroup> Select(DataGroupRecordType? recordType = null)
		{
			// The enum is cast to a nullable byte for the DAO; a null record type stays null and
			// so does not filter.
			return this.RunToListAdaptor(() => _dao.Select((byte?)recordType), false);
		}

		/// <summary>
		/// Loads groups and their links for one user in a single DAO call and maps the XML blocks
		/// it returns into typed collections.
		/// </summary>
		public IDataGroupUserData SelectDataForUser(int userId)
		{
			var dataGroupUserData = _dao.SelectDataForUser(userId);

			// A new object is built rather than returning the DAO result, because the DAO supplies
			// raw XML strings, not item collections.
			return new DataGroupUserData
			{
				DataGroups = XmlDataHelper.MapXmlData<IDataGroup>(dataGroupUserData.DataGroupData),
				DataGroupLinks = XmlDataHelper.MapXmlData<IDataGroupLink>(dataGroupUserData.DataGroupLinkData),
				DataGroupUserLinks = XmlDataHelper.MapXmlData<IDataGroupUserLink>(dataGroupUserData.DataGroupUserLinkData),
			};
		}
		#endregion ManagerMethods

		#region CustomMethods

		/// <summary>
		/// Method to return the relevant validator class for the managed object type.
		/// </summary>
		/// <returns>Data validator.</returns>
		protected override IBaseDataValidator<IDataGroup> GetDataValidator()
		{
			return new DataGroupValidator(this);
		}
		/// <summary>
		/// Invoked by the base when items are first needed. Without an application data manager the
		/// items always come from the database; otherwise the file cache is tried first.
		/// </summary>
		protected override void RunLazyLoading()
		{
			if (_applicationDataManager == null)
				Select();
			else
				UseCache();
		}

		private void UseCache()
		{
			// Guards direct calls; with no application data manager there is no cache to read or
			// fill.
			if (_applicationDataManager == null) return;

			// When a cache file exists, items are rebuilt from it and the database is not queried.
			if (_applicationDataManager.IsCacheAvailable(DramevioTableId.DataGroup))
				AddItems(_applicationDataManager.DeserialiseItemsFromFile<DataGroup>(DramevioTableId.DataGroup).ToList<IDataGroup>());
			else
			{
				// Cache miss: load from the database first, because the file is written from the
				// items this call loads.
				Select();

				// Writes clones of the items rather than the live tracked objects, and only after
				// Select has filled Items, so the next lazy load can be served from the file.
				var serialisableData = Items.Select(item => ((DataGroup)item).Clone<DataGroup>(true)).ToList();
				_applicationDataManager.SerialiseItemsToFile(serialisableData, DramevioTableId.DataGroup);
			}
		}

		#endregion CustomMethods
	}
}
