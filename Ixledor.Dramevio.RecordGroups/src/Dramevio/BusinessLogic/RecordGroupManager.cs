/*
 * Manages record groups. Database reads go through the typed DAO and the inherited adaptor
 * wrappers, while the filtering, per-table lookups and duplicate check run over the in-memory
 * Items collection from the base manager. ReloadGroup links the two: it fetches a single group
 * from the DAO and merges it into Items, so the in-memory helpers see that group's stored state
 * only after it has been reloaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic { 

	public class RecordGroupManager : BaseBusinessObjectManager<IRecordGroup, RecordGroup, IRecordGroupSelectDto, IRecordGroupDto>, IRecordGroupManager {
		
		/// <summary>
		/// The same DAO instance is also handed to the base manager; this typed copy lets the class
		/// call the DAO's own filtered SelectFirst and Select overloads.
		/// </summary>
		private readonly IRecordGroupDao _dao;
		
		public RecordGroupManager() : this(new RecordGroupDao(), new RecordGroupAdaptor()) {}
		/// <summary>
		/// Builds a DAO over the given data proxy plus a new adaptor, and leaves the user proxy
		/// null.
		/// </summary>
		public RecordGroupManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordGroupDao(dataProxy), new RecordGroupAdaptor(), managerOptionMode) {}
		public RecordGroupManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordGroupDao(dataProxy), new RecordGroupAdaptor(), managerOptionMode, userProxy) {}
		
		/// <summary>
		/// Every public constructor ends here, so the DAO passed to the base and the one kept in
		/// _dao are always the same object.
		/// </summary>
		private RecordGroupManager(IRecordGroupDao dao, ICommonWorkspaceAdaptor<IRecordGroup, IRecordGroupSelectDto, IRecordGroupDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy) {
			_dao = dao;
			TableId = 77;
		}
		
		public IRecordGroup SelectFirst(int id, bool noUserId = false) {
			return RunToAdaptor(() => _dao.SelectFirst(id, noUserId));
		}
		public ICollection<IRecordGroup> Select(DramevioTableId? tableId = null, int? recordId = null, RecordGroupRecordType? recordType = null, bool noUserId = false) {
			return RunToListAdaptor(() => {
				// A null enum filter casts to a null int or byte, so any unset filter reaches the
				// DAO as null. Results are sorted by table id and then by name, so table 2 "Beta"
				// comes before table 3 "Alpha".
				return _dao.Select((int?) tableId, recordId, (byte?) recordType, true, true, true, noUserId)
					.OrderBy(obj => obj.TableId).ThenBy(obj => obj.Name)
					.ToList();
			});
		}
		public ICollection<IRecordGroup> SelectAllForUser() {
			// Calls Select with no filters and noUserId left false.
			return Select();
		}
		
		/// <summary>
		/// Returns all record groups based upon the record type and user id
		/// </summary>
		public ICollection<IRecordGroup> ItemByTableIdUserAndRecordType(int? userId, DramevioTableId? tableId, RecordGroupRecordType? recordGroupRecordType) {
			var items = new Collection<IRecordGroup>();
			foreach (var recordGroup in Items) {
				// A group is skipped only when it is unshared, has an owner, and the user neither
				// owns it nor created it. For user 5, an unshared group owned by 7 but created by
				// 5 is kept. A null userId turns the check off.
				if (userId != null && recordGroup.IsShared == false && recordGroup.OwnerUserId != userId && recordGroup.OwnerUserId != null && recordGroup.CreatedUserId != userId) {
					continue;
				}
				// A null tableId or record type disables that filter, so passing three nulls
				// returns every item.
				if (tableId != null && recordGroup.TableId != (DramevioTableId) tableId) {
					continue;
				}
				if (recordGroupRecordType != null && recordGroup.RecordType != (RecordGroupRecordType) recordGroupRecordType) {
					continue;
				}
				items.Add(recordGroup);
			}
			return items;
		}
		
		/// <summary>
		/// Returns all record groups based upon the table id
		/// </summary>
		public ICollection<IRecordGroup> ItemsByTableId(DramevioTableId tableId) {
			var items = new Collection<IRecordGroup>();
			foreach (var recordGroup in Items) {
				if (recordGroup.TableId == tableId) {
					items.Add(recordGroup);
				}
			}
			return items;
		}

		public Boolean IsDuplicate(IRecordGroup item) {
			foreach (var recordGroup in Items) {
				// Skipping the same Id keeps an existing group from matching itself when it is
				// saved again.
				if (recordGroup.Id == item.Id) {
					continue;
				}
				// When the item has an owner, only groups with that same owner are compared. An
				// unowned item is compared against every group.
				if (recordGroup.OwnerUserId != item.OwnerUserId && item.OwnerUserId != null) {
					continue;
				}
				// Names match case-insensitively under the current culture, so "Leads" and "leads"
				// on the same table count as duplicates.
				if (recordGroup.TableId == item.TableId && String.Equals(recordGroup.Name, item.Name, StringComparison.CurrentCultureIgnoreCase)) {
					return true;
				}
			}
			return false;
		}

		
		protected override IBaseDataValidator<IRecordGroup> GetDataValidator() {
			return new RecordGroupValidator(this);
		}

		public void ReloadGroup(int recordGroupId) {
			var recordGroup = this.SelectFirst(recordGroupId);
			// An id the DAO cannot find leaves Items unchanged.
			if (recordGroup == null) {
				return;
			}
			this.MergeItem(recordGroup);
		}
	}
}
