using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Itris.Adaptors;
using Ixledor.Itris.BusinessObjects;
using Ixledor.Itris.DataAccessObjects;
using Ixledor.Itris.DataTransferObjects;
using Ixledor.Itris.Interfaces;
using Ixledor.Itris.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Itris.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Itris.Interfaces.RecordGroups.DataAccessObjects;
using Ixledor.Itris.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Itris.Lib.Common;
using Ixledor.Itris.Validators;

namespace Ixledor.Itris.BusinessLogic { 
	/// <summary>
	/// Manager for the links between a radar and the users it notifies. Each link is filtered by
	/// record group and user.
	/// </summary>
	public class RecordGroupRadarNotificationLinkManager : BaseBusinessObjectManager<IRecordGroupRadarNotificationLink, RecordGroupRadarNotificationLink, IRecordGroupRadarNotificationLinkSelectDto, IRecordGroupRadarNotificationLinkDto>, IRecordGroupRadarNotificationLinkManager {
		
		private readonly IRecordGroupRadarNotificationLinkDao _dao;
		
		public RecordGroupRadarNotificationLinkManager() : this(new RecordGroupRadarNotificationLinkDao(), new RecordGroupRadarNotificationLinkAdaptor()) {}
		public RecordGroupRadarNotificationLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordGroupRadarNotificationLinkDao(dataProxy), new RecordGroupRadarNotificationLinkAdaptor(), managerOptionMode) {}
		public RecordGroupRadarNotificationLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordGroupRadarNotificationLinkDao(dataProxy), new RecordGroupRadarNotificationLinkAdaptor(), managerOptionMode, userProxy) {}
		
		private RecordGroupRadarNotificationLinkManager(IRecordGroupRadarNotificationLinkDao dao, ICommonWorkspaceAdaptor<IRecordGroupRadarNotificationLink, IRecordGroupRadarNotificationLinkSelectDto, IRecordGroupRadarNotificationLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy) {
			_dao = dao;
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
			return RunToListAdaptor(() => _dao.Select(id, recordGroupId, userId));
		}
	}
}
