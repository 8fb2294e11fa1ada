using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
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

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	/// Holds custom methods that run SQL to get the data for managing DataGroupLink objects
	/// </summary>
	public class DataGroupLinkManager : Ixledor.Common.Managers.BaseBusinessObjectManager<IDataGroupLink, DataGroupLink, IDataGroupLinkSelectDto, IDataGroupLinkDto>, IDataGroupLinkManager
	{
		/// <summary>
		/// Typed view of the same object held by the base class as Dao, so the table-specific
		/// SelectFirst and Select calls can be reached without casting each time.
		/// </summary>
		private readonly IDataGroupLinkDao _dao;

		#region Constructors

		/// <summary>
		/// Constructor for use by ATG. NOT FOR CUSTOMER USE!
		/// </summary>
		public DataGroupLinkManager()
			: this(new DataGroupLinkDao(null), new DataGroupLinkAdaptor())
		{
			// The chained constructor has already set _dao; this repeats the assignment through a
			// cast of the base Dao, which only succeeds while the base keeps the DAO it was given.
			this._dao = (IDataGroupLinkDao)this.Dao;
		}
		/// <summary>
		/// Constructor for use by ATG. NOT FOR CUSTOMER USE!
		/// </summary>
		/// <param name="dataProxy">Provides access to the database.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		public DataGroupLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new DataGroupLinkDao(dataProxy), new DataGroupLinkAdaptor(), managerOptionMode)
		{
			this._dao = (IDataGroupLinkDao)this.Dao;
		}
		/// <summary>
		/// Constructor for use by customers. Please use this for all calls to the library.
		/// </summary>
		/// <param name="userProxy">Object containing details of the user and their access rights.</param>
		/// <param name="dataProxy">Provides access to the database.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		public DataGroupLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new DataGroupLinkDao(dataProxy), new DataGroupLinkAdaptor(), managerOptionMode, userProxy)
		{
			this._dao = (IDataGroupLinkDao)this.Dao;
		}

		/// <summary>
		/// Constructor for use by ATG
		/// </summary>
		/// <param name="dao">Data access object to interact with the database.</param>
		/// <param name="adaptor">Adaptor for converting data.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		/// <param name="userProxy">Object containing details of the user and their access rights.</param>
		public DataGroupLinkManager(IDataGroupLinkDao dao, ICommonWorkspaceAdaptor<IDataGroupLink, IDataGroupLinkSelectDto, IDataGroupLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			this._dao = dao;
			// Tags this manager with the DataGroupLink table so base-class logic that is keyed on
			// TableId treats these items as links.
			this.TableId = (int)DramevioTableId.DataGroupLink;
		}
		#endregion Constructors

		#region ManagerMethods

		/// <summary>
		/// Gets a single object from the database matching the provided ID.
		/// </summary>
		/// <param name="id">ID of the DataGroupLink to be found.</param>
		/// <returns>DataGroupLink object loaded from the database.</returns>
		public IDataGroupLink SelectFirst(int id)
		{
			// The DAO returns a transfer object; RunToAdaptor converts it into the business object
			// through the adaptor passed to the base.
			return this.RunToAdaptor(() => _dao.SelectFirst(id));
		}

		/// <summary>
		/// Gets a collection of objects matching the provided filtering criteria.
		/// </summary>
		/// <param name="dataGroupId">Either filters by this value or is unused if Null.</param>
		/// <param name="tableId">Either filters by this value or is unused if Null.</param>
		/// <param name="recordIdList">Either filters by these values or is unused if Null.</param>
		/// <returns>Collection of DataGroupLink objects loaded from the database.</returns>
		public ICollection<IDataGroupLink> Select(int? dataGroupId = null, int? tableId = null, string recordIdList = null)
		{
			// Each null filter is passed through unchanged, so calling with no arguments leaves
			// all three filters to the DAO. The false flag is handed to the base helper unchanged.
			return this.RunToListAdaptor(() => _dao.Select(dataGroupId, tableId, recordIdList), false);
		}
		#endregion ManagerMethods

		#region CustomMethods

		/// <summary>
		/// Method to return the relevant validator class for the managed object type.
		/// </summary>
		/// <returns>Data validator.</returns>
		protected override IBaseDataValidator<IDataGroupLink> GetDataValidator()
		{
			// A new validator is built on each call and bound to this manager, so it can look at
			// the items this manager holds.
			return new DataGroupLinkValidator(this);
		}
		#endregion CustomMethods
	}
}
