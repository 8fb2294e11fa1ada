/*
 * Manages links between a record group and users, each carrying assign, remove, flag and hidden
 * settings. Every constructor funnels into the one that takes a dao and an adaptor, creating a
 * RecordGroupUserLinkDao and a RecordGroupUserLinkAdaptor when none are given. The dao is also
 * kept in a field for direct calls. Selection goes through the base class's adaptor conversion,
 * while inserts and hidden-state updates go straight to the dao. Validation uses a
 * RecordGroupUserLinkValidator bound to this manager.
 */
using System.Collections.Generic;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	///
	/// </summary>
	public class RecordGroupUserLinkManager : BaseBusinessObjectManager<IRecordGroupUserLink, RecordGroupUserLink, IRecordGroupUserLinkSelectDto, IRecordGroupUserLinkDto>, IRecordGroupUserLinkManager
	{
		#region FIELDS

		/// <summary>
		///
		/// </summary>
		private IRecordGroupUserLinkDao _dao;

		#endregion

		#region CONSTRUCTORS

		/// <summary>
		///
		/// </summary>
		public RecordGroupUserLinkManager() : this(new RecordGroupUserLinkDao(null), new RecordGroupUserLinkAdaptor())
		{
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="managerOptionMode"></param>
		/// 
		/// <param name="dataProxy"></param>
		public RecordGroupUserLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new RecordGroupUserLinkDao(dataProxy), new RecordGroupUserLinkAdaptor(), managerOptionMode) { }
		/// <summary>
		/// Unlike the data-proxy overload, this one forwards the user proxy to the base manager.
		/// </summary>
		public RecordGroupUserLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new RecordGroupUserLinkDao(dataProxy), new RecordGroupUserLinkAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="dao"></param>
		/// <param name="adaptor"></param>
		/// <param name="managerOptionMode"></param>
		/// <param name="userProxy"></param>
		public RecordGroupUserLinkManager(IRecordGroupUserLinkDao dao, ICommonWorkspaceAdaptor<IRecordGroupUserLink, IRecordGroupUserLinkSelectDto, IRecordGroupUserLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// Kept so the methods below can call dao operations directly, besides passing the dao
			// to the base class.
			_dao = dao;
		}

		#endregion

		#region PROPERTIES

		#endregion

		#region METHODS

		/// <summary>
		///
		/// </summary>
		/// <param name="id"></param>
		/// <param name="recordGroupId"></param>
		/// <returns></returns>
		public ICollection<IRecordGroupUserLink> Select(int? id = null, int? recordGroupId = null)
		{
			// Either filter may be null. The dao receives both as given, and RunToListAdaptor
			// turns the select DTOs into business objects through the adaptor.
			return RunToListAdaptor(() => _dao.Select(id, recordGroupId), false);
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="recordGroupId"></param>
		/// <param name="userIds"></param>
		/// <param name="canAddRecords"></param>
		/// <param name="canRemoveRecords"></param>
		/// <param name="canFlagRecords"></param>
		/// <param name="isHidden"></param>
		/// <param name="notificationType"></param>
		/// <param name="notificationDetails"></param>
		/// <returns></returns>
		public bool Insert(int recordGroupId, string userIds, bool canAddRecords, bool canRemoveRecords, bool canFlagRecords, bool isHidden, NotificationType notificationType = NotificationType.None, string notificationDetails = null)
		{
			// userIds is one string that goes through unchanged as UserIdList, so a single call
			// carries the whole user list, and ReplaceAll is set to false. CreatedUserId comes
			// from the static user proxy, not from the one passed to the constructor.
			var dto = new RecordGroupUserLinkDto
				{
					RecordGroupId = recordGroupId,
					UserIdList = userIds,
					CanAssign = canAddRecords,
					CanRemove = canRemoveRecords,
					CanFlag = canFlagRecords,
					IsHidden = isHidden,
					CreatedUserId = StaticUserProxy.UserProxy.User.Id,
					ReplaceAll = false,
					NotificationType = notificationType,
					NotificationDetails = notificationDetails
				};
			// Returns the dao's result directly; this insert goes through no workspace.
			return _dao.Insert(dto);
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="recordGroupId"></param>
		/// <param name="userId"></param>
		/// <param name="isHidden"></param>
		/// <returns></returns>
		public bool UpdateHiddenState(int recordGroupId, int userId, bool isHidden)
		{
			// Changes only the hidden flag for one user on one group, passing straight to the dao.
			return _dao.UpdateHiddenState(recordGroupId, userId, isHidden);
		}
		/// <summary>
		///
		/// </summary>
		/// <returns></returns>
		protected override IBaseDataValidator<IRecordGroupUserLink> GetDataValidator()
		{
			// Hands the base class a new RecordGroupUserLinkValidator built around this manager on
			// each call.
			return new RecordGroupUserLinkValidator(this);
		}

		#endregion
	}
}
