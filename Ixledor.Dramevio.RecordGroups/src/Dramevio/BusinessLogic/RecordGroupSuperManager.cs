/*
 * Groups the managers for record groups, record links, per-entity link managers, user links and
 * radar features behind one object that shares a single user proxy, data proxy and option mode.
 * Most managers are built on first property access and then reused, so any state they load lasts
 * as long as this object. The user link manager is set only through the four-argument constructor.
 * The methods create a favourites group for the current user, can also link a record to it inside
 * a transaction, and load or reload groups through the record group manager.
 */
using System.Linq;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	///
	/// </summary>
	public class RecordGroupSuperManager : BaseSuperManager, IRecordGroupSuperManager
	{
		#region FIELDS

		/// <summary>
		///
		/// </summary>
		private IRecordGroupManager _recordGroupManager;

		/// <summary>
		///
		/// </summary>
		private IRecordGroupLinkManager _recordGroupLinkManager;

		/// <summary>
		///
		/// </summary>
		private IRecordGroupLinkApplicantManager _recordGroupLinkApplicantManager;

		/// <summary>
		///
		/// </summary>
		private IRecordGroupLinkCompanyManager _recordGroupLinkCompanyManager;

		/// <summary>
		///
		/// </summary>
		private IRecordGroupLinkContactManager _recordGroupLinkContactManager;

		/// <summary>
		///
		/// </summary>
		private IRecordGroupLinkJobManager _recordGroupLinkJobManager;

		/// <summary>
		///
		/// </summary>
		private IRecordGroupLinkPlacementManager _recordGroupLinkPlacementManager;

		/// <summary>
		///
		/// </summary>
		private readonly IRecordGroupUserLinkManager _recordGroupUserLinkManager;

		/// <summary>
		///
		/// </summary>
		private IRecordGroupRadarManager _recordGroupRadarManager;

		/// <summary>
		///
		/// </summary>
		private IRecordGroupRadarNotificationLinkManager _recordGroupRadarNotificationLinkManager;


		#endregion

		#region CONSTRUCTORS


		/// <summary>
		/// Lets callers supply the record group and user link managers. It chains to the two-proxy
		/// constructor, so the option mode is null. A supplied record group manager stops the lazy
		/// getter from building its own.
		/// </summary>
		public RecordGroupSuperManager(IUserProxy userProxy, IDataProxy dataProxy, IRecordGroupManager recordGroupManager, IRecordGroupUserLinkManager recordGroupUserLinkManager)
			: this(userProxy, dataProxy)
		{
			_recordGroupManager = recordGroupManager;
			// This is the only assignment of the readonly user link field, so an instance built
			// with the other constructor returns null from RecordGroupUserLinkManager.
			_recordGroupUserLinkManager = recordGroupUserLinkManager;
		}


		/// <summary>
		///
		/// </summary>
		/// <param name="userProxy"></param>
		/// <param name="dataProxy"></param>
		/// <param name="managerOptionMode"></param>
		public RecordGroupSuperManager(IUserProxy userProxy, IDataProxy dataProxy, ManagerOptionMode? managerOptionMode = null)
			: base(userProxy, dataProxy, managerOptionMode)
		{

		}

		#endregion

		#region PROPERTIES

		/// <summary>
		///
		/// </summary>
		public IRecordGroupManager RecordGroupManager
		{
			get
			{
				// Builds the manager on first access with this object's proxies and option mode.
				// Later calls return the same instance, or the one passed to the constructor.
				if (_recordGroupManager == null)
				{
					_recordGroupManager = new RecordGroupManager(UserProxy, DataProxy, ManagerOptionMode);
				}
				return _recordGroupManager;
			}
		}

		/// <summary>
		///
		/// </summary>
		public IRecordGroupLinkManager RecordGroupLinkManager
		{
			get
			{
				// Same create-once pattern as RecordGroupManager, written as a null-coalescing
				// assignment; the other link and radar manager properties below follow it too.
				return _recordGroupLinkManager ?? (_recordGroupLinkManager = new RecordGroupLinkManager(UserProxy, DataProxy, ManagerOptionMode));
			}
		}

		/// <summary>
		///
		/// </summary>
		public IRecordGroupLinkApplicantManager RecordGroupLinkApplicantManager
		{
			get
			{
				return _recordGroupLinkApplicantManager ?? (_recordGroupLinkApplicantManager = new RecordGroupLinkApplicantManager(UserProxy, DataProxy, ManagerOptionMode));
			}
		}

		/// <summary>
		///
		/// </summary>
		public IRecordGroupLinkCompanyManager RecordGroupLinkCompanyManager
		{
			get
			{
				return _recordGroupLinkCompanyManager ?? (_recordGroupLinkCompanyManager = new RecordGroupLinkCompanyManager(UserProxy, DataProxy, ManagerOptionMode));
			}
		}

		/// <summary>
		///
		/// </summary>
		public IRecordGroupLinkContactManager RecordGroupLinkContactManager
		{
			get
			{
				return _recordGroupLinkContactManager ?? (_recordGroupLinkContactManager = new RecordGroupLinkContactManager(UserProxy, DataProxy, ManagerOptionMode));
			}
		}

		/// <summary>
		///
		/// </summary>
		public IRecordGroupLinkJobManager RecordGroupLinkJobManager
		{
			get
			{
				return _recordGroupLinkJobManager ?? (_recordGroupLinkJobManager = new RecordGroupLinkJobManager(UserProxy, DataProxy, ManagerOptionMode));
			}
		}

		/// <summary>
		///
		/// </summary>
		public IRecordGroupLinkPlacementManager RecordGroupLinkPlacementManager
		{
			get
			{
				return _recordGroupLinkPlacementManager ?? (_recordGroupLinkPlacementManager = new RecordGroupLinkPlacementManager(UserProxy, DataProxy, ManagerOptionMode));
			}
		}

		/// <summary>
		///
		/// </summary>
		public IRecordGroupUserLinkManager RecordGroupUserLinkManager
		{
			get { return _recordGroupUserLinkManager; }
		}

		/// <summary>
		///
		/// </summary>
		public IRecordGroupRadarManager RecordGroupRadarManager
		{
			get
			{
				return _recordGroupRadarManager ?? (_recordGroupRadarManager = new RecordGroupRadarManager(UserProxy, DataProxy, ManagerOptionMode));
			}
		}

		/// <summary>
		///
		/// </summary>
		public IRecordGroupRadarNotificationLinkManager RecordGroupRadarNotificationLinkManager
		{
			get
			{
				return _recordGroupRadarNotificationLinkManager ?? (_recordGroupRadarNotificationLinkManager = new RecordGroupRadarNotificationLinkManager(UserProxy, DataProxy, ManagerOptionMode));
			}
		}
		#endregion

		#region METHODS
		/// <summary>
		/// Builds a User-type group owned by the current user and commits it through a workspace;
		/// the method returns the commit result, and no transaction wraps this single commit.
		/// </summary>
		public bool CreateNewFavouritesRecordGroup(DramevioTableId tableId, string groupName)
		{
			var recordGroup = new RecordGroup { Name = groupName, TableId = tableId, OwnerUserId = UserProxy.User.Id, RecordType = RecordGroupRecordType.User };

			var workspace = RecordGroupManager.CreateWorkSpace(recordGroup);

			return workspace.Commit(true);
		}

		public bool CreateNewFavouritesRecordGroupForRecord(DramevioTableId tableId, int recordId, string recordName)
		{
			// Runs the group commit and the link commit through ExecuteIntoTransaction with a
			// required scope at read-committed isolation, and returns the lambda's result.
			return ExecuteIntoTransaction(() =>
			{
				//Create the Favourites-For record group for user.
				var recordGroup = new RecordGroup { Name = recordName, TableId = tableId, OwnerUserId = UserProxy.User.Id, RecordType = RecordGroupRecordType.User };
				var workspace = RecordGroupManager.CreateWorkSpace(recordGroup);
				// Stops before linking when the group commit fails, because the link needs the new
				// group's Id, read from workspace.Item after the commit.
				if (!workspace.Commit(true)) return false;

				//Save the record into the Favourites-For record group for user.
				var recordLink = new RecordGroupLink { RecordGroupId = workspace.Item.Id, RecordId = recordId, TableId = tableId };
				// The link is queued on the link manager and committed by CommitAll, whose result
				// becomes the method's result.
				RecordGroupLinkManager.AddWorkSpace(recordLink);
				return RecordGroupLinkManager.CommitAll(true);
			}, TransactionScopeOption.Required, System.Transactions.IsolationLevel.ReadCommitted, "CreateNewFavouritesRecordGroupForRecord");
		}

		/// <summary>
		/// Delegates to the record group manager, creating it first if needed.
		/// </summary>
		public void ReloadGroup(int recordGroupId)
		{
			RecordGroupManager.ReloadGroup(recordGroupId);
		}

		public void LoadAllForUserIfNotLoaded()
		{
			// Skips Select when the manager already reports loaded data, so repeated calls do not
			// reload; ReloadGroup refreshes a single group instead.
			if (RecordGroupManager.IsLoaded) return;

			RecordGroupManager.Select();
		}
		#endregion
	}
}
