using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DistributionGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	/// Holds custom methods that run SQL to get the data for managing DistributionGroupLink objects
	/// </summary>
	public class DistributionGroupLinkManager : Ixledor.Common.Managers.BaseBusinessObjectManager<IDistributionGroupLink, DistributionGroupLink, IDistributionGroupLinkSelectDto, IDistributionGroupLinkDto>, IDistributionGroupLinkManager
	{
		/// <summary>
		/// Stays null in the chained constructors until the final constructor assigns it, and that
		/// constructor is always reached.
		/// </summary>
		private readonly IDistributionGroupLinkDao _dao;

		#region Constructors

		/// <summary>
		/// Constructor for use by ATG. NOT FOR CUSTOMER USE!
		/// </summary>
		public DistributionGroupLinkManager()
			: this(new DistributionGroupLinkDao(null), new DistributionGroupLinkAdaptor())
		{
		}
		/// <summary>
		/// Constructor for use by ATG. NOT FOR CUSTOMER USE!
		/// </summary>
		/// <param name="dataProxy">Provides access to the database.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		public DistributionGroupLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new DistributionGroupLinkDao(dataProxy), new DistributionGroupLinkAdaptor(), managerOptionMode)
		{
		}
		/// <summary>
		/// Constructor for use by customers. Please use this for all calls to the library.
		/// </summary>
		/// <param name="userProxy">Object containing details of the user and their access rights.</param>
		/// <param name="dataProxy">Provides access to the database.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		public DistributionGroupLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new DistributionGroupLinkDao(dataProxy), new DistributionGroupLinkAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// Constructor for use by ATG
		/// </summary>
		/// <param name="dao">Data access object to interact with the database.</param>
		/// <param name="adaptor">Adaptor for converting data.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		/// <param name="userProxy">Object containing details of the user and their access rights.</param>
		public DistributionGroupLinkManager(IDistributionGroupLinkDao dao, ICommonWorkspaceAdaptor<IDistributionGroupLink, IDistributionGroupLinkSelectDto, IDistributionGroupLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			this._dao = dao;
			// Tags this manager with the DistributionGroupLink table for base-class logic that is
			// keyed on TableId.
			this.TableId = (int)DramevioTableId.DistributionGroupLink;
		}
		#endregion Constructors

		#region ManagerMethods

		/// <summary>
		/// Gets a single object from the database matching the provided ID.
		/// </summary>
		/// <param name="id">ID of the DistributionGroupLink to be found.</param>
		/// <returns>DistributionGroupLink object loaded from the database.</returns>
		public IDistributionGroupLink SelectFirst(int id)
		{
			return this.RunToAdaptor(() => _dao.SelectFirst(id));
		}

		/// <summary>
		/// Gets a collection of all DistributionGroupLinks.
		/// </summary>
		/// <returns>Collection of DistributionGroupLink objects loaded from the database.</returns>
		public ICollection<IDistributionGroupLink> Select()
		{
			// Loads every link with no filter, so the result grows with the size of the table.
			return RunToListAdaptor(() => _dao.Select(), false);
		}

		/// <summary>
		/// Gets a collection of objects matching the provided filtering criteria.
		/// </summary>
		/// <param name="distributionGroupId">Filters by this value.</param>
		/// <returns>Collection of DistributionGroupLink objects loaded from the database.</returns>
		public ICollection<IDistributionGroupLink> SelectByDistributionGroupId(int distributionGroupId)
		{
			// Only the links of one distribution group are loaded; the false flag is handed to the
			// base helper unchanged.
			return this.RunToListAdaptor(() => _dao.SelectByDistributionGroupId(distributionGroupId), false);
		}
		#endregion ManagerMethods

		#region CustomMethods

		/// <summary>
		/// Method to return the relevant validator class for the managed object type.
		/// </summary>
		/// <returns>Data validator.</returns>
		protected override IBaseDataValidator<IDistributionGroupLink> GetDataValidator()
		{
			return new DistributionGroupLinkValidator(this);
		}

		/// <summary>
		/// Adds a link between a distribution group and a record unless such a link is already loaded.
		/// </summary>
		/// <param name="distributionGroupId">An unique identifier of a distribution group item in the system.</param>
		/// <param name="tableId">An unique identifier of a table item in the system.</param>
		/// <param name="recordId">An unique identifier of a record item in the system.</param>
		/// <param name="recordName">Name of the linked record.</param>
		/// <param name="recordType">Type of the linked record.</param>
		/// <returns>True if an new item has been added, otherwise False</returns>
		public bool AddLink(
			int distributionGroupId,
			DramevioTableId tableId,
			int recordId,
			string recordName,
			UserGroupRecordType? recordType)
		{
			// The duplicate check only covers links already in Items. A link that exists in the
			// database but has not been loaded is not detected here.
			var link = ItemByGroupIdTableIdRecordId(distributionGroupId, tableId, recordId);

			if (link != null)
			{
				// Returning false here means nothing was changed because the same group, table and
				// record triple is already present, not that the insert failed.
				return false;
			}

			// A new insert workspace is created, and its item is filled before Commit, which
			// validates and saves it.
			var linkWorkspace = CreateWorkSpaceForInsert();

			linkWorkspace.Item.DistributionGroupId = distributionGroupId;
			linkWorkspace.Item.TableId = tableId;
			linkWorkspace.Item.RecordId = recordId;
			linkWorkspace.Item.RecordName = recordName;
			// A null record type is stored as null.
			linkWorkspace.Item.RecordType = recordType;

			// The result of Commit is returned as is, so false can also mean that validation or
			// the save failed.
			return linkWorkspace.Commit(true);
		}

		/// <summary>
		/// Finds the loaded link for the given distribution group, table and record, or null if there is none.
		/// </summary>
		/// <param name="distributionGroupId">An unique identifier of a distribution group item in the system.</param>
		/// <param name="tableId">An unique identifier of a table item in the system.</param>
		/// <param name="recordId">An unique identifier of a record item in the system.</param>
		public IDistributionGroupLink ItemByGroupIdTableIdRecordId(int distributionGroupId, DramevioTableId tableId, int recordId)
		{
			// Linear scan over the loaded items; the first match on all three keys wins. With an
			// empty collection the loop does nothing and the method returns null.
			foreach (var item in Items)
			{
				if (item.DistributionGroupId == distributionGroupId && item.TableId == tableId && item.RecordId == recordId)
					return item;
			}

			return null;
		}
		#endregion CustomMethods
	}
}
