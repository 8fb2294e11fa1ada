/*
 * Manages the links between radars and notified users: each public constructor builds a link data
 * access object and adaptor and hands them to one private constructor, which passes them to the
 * base manager. Lookups then go through the base RunToAdaptor and RunToListAdaptor wrappers around
 * the typed data access object.
 */
using System.Collections.Generic;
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
	/// <summary>
	/// Manager for the links between a radar and the users it notifies. Each link is filtered by
	/// record group and user.
	/// </summary>
	public class RecordGroupRadarNotificationLinkManager : BaseBusinessObjectManager<IRecordGroupRadarNotificationLink, RecordGroupRadarNotificationLink, IRecordGroupRadarNotificationLinkSelectDto, IRecordGroupRadarNotificationLinkDto>, IRecordGroupRadarNotificationLinkManager {
		
		/// <summary>
		/// Typed reference to the same data access object given to the base, so the selects can
		/// call its link-specific overloads.
		/// </summary>
		private readonly IRecordGroupRadarNotificationLinkDao _dao;
		
		public RecordGroupRadarNotificationLinkManager() : this(new RecordGroupRadarNotificationLinkDao(), new RecordGroupRadarNotificationLinkAdaptor()) {}
		public RecordGroupRadarNotificationLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordGroupRadarNotificationLinkDao(dataProxy), new RecordGroupRadarNotificationLinkAdaptor(), managerOptionMode) {}
		/// <summary>
		/// Differs from the overload above by taking a user proxy first, which ends up as the last
		/// argument to the private constructor.
		/// </summary>
		public RecordGroupRadarNotificationLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordGroupRadarNotificationLinkDao(dataProxy), new RecordGroupRadarNotificationLinkAdaptor(), managerOptionMode, userProxy) {}
		
		/// <summary>
		/// Every public constructor funnels here, so the data access object and adaptor always come
		/// in matching pairs.
		/// </summary>
		private RecordGroupRadarNotificationLinkManager(IRecordGroupRadarNotificationLinkDao dao, ICommonWorkspaceAdaptor<IRecordGroupRadarNotificationLink, IRecordGroupRadarNotificationLinkSelectDto, IRecordGroupRadarNotificationLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy) {
			_dao = dao;
			// Assigned in the body, so it is set only after the base constructor has already run
			// with the data access object, adaptor, mode and user proxy.
			TableId = 79;
		}

		protected override IBaseDataValidator<IRecordGroupRadarNotificationLink> GetDataValidator() {
			return new RecordGroupRadarNotificationLinkValidator(this);
		}
		public IRecordGroupRadarNotificationLink SelectFirst(int id) {
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}
		/// <summary>
		/// Every filter is optional. Leaving all of them null returns every link the data access
		/// object yields, and combining them narrows the result to links that match every given
		/// value.
		/// </summary>
		public ICollection<IRecordGroupRadarNotificationLink> Select(int? id = null, int? recordGroupId = null, int? userId = null) {
			// The filters are passed positionally in id, record group, user order, so they must
			// stay in the same order as the data access object's parameters.
			return RunToListAdaptor(() => _dao.Select(id, recordGroupId, userId));
		}
	}
}
