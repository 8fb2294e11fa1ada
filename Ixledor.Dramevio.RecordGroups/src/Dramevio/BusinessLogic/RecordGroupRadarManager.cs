/*
 * Manages radar settings for record groups. The reads go through the typed DAO and come back
 * through the inherited adaptor wrappers. The mode update is the one call that skips those
 * wrappers and returns the DAO's result directly. Each public constructor builds a new DAO and a
 * new adaptor, and shares that DAO with the base manager.
 */
using System;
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

	public class RecordGroupRadarManager : BaseBusinessObjectManager<IRecordGroupRadar, RecordGroupRadar, IRecordGroupRadarSelectDto, IRecordGroupRadarDto>, IRecordGroupRadarManager {
		
		/// <summary>
		/// This is the same instance passed to the base manager, kept typed so that radar-specific
		/// DAO calls such as SelectRadarsToRun can be made.
		/// </summary>
		private readonly IRecordGroupRadarDao _dao;
		
		public RecordGroupRadarManager() : this(new RecordGroupRadarDao(), new RecordGroupRadarAdaptor()) {}
		public RecordGroupRadarManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordGroupRadarDao(dataProxy), new RecordGroupRadarAdaptor(), managerOptionMode) {}
		public RecordGroupRadarManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new RecordGroupRadarDao(dataProxy), new RecordGroupRadarAdaptor(), managerOptionMode, userProxy) {}
		
		private RecordGroupRadarManager(IRecordGroupRadarDao dao, ICommonWorkspaceAdaptor<IRecordGroupRadar, IRecordGroupRadarSelectDto, IRecordGroupRadarDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy) {
			_dao = dao;
			TableId = 78;
		}

		/// <summary>
		/// The validator receives this manager, so validation can consult the manager's own state.
		/// </summary>
		protected override IBaseDataValidator<IRecordGroupRadar> GetDataValidator() {
			return new RecordGroupRadarValidator(this);
		}
		public IRecordGroupRadar SelectFirst(int id) {
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}
		public IRecordGroupRadar SelectFirstByRecordGroupId(int recordGroupId) {
			// Passes a null radar id so that the record group id alone selects the radar.
			return RunToAdaptor(() => _dao.SelectFirst(null, recordGroupId));
		}
		public ICollection<IRecordGroupRadar> Select(int? id = null, int? recordGroupId = null) {
			// Both filters are optional; with neither set, the call passes two nulls to the DAO.
			return RunToListAdaptor(() => _dao.Select(id, recordGroupId));
		}
		public ICollection<IRecordGroupRadar> SelectRadarsToRun() {
			return RunToListAdaptor(() => _dao.SelectRadarsToRun());
		}
		public Boolean UpdateRadarMode(int radarId, RecordGroupRadarType mode) {
			// The enum is stored as its byte value. The result is not wrapped by the adaptor, and
			// Items is not updated here.
			return _dao.UpdateRadarMode(radarId, (Byte) mode);
		}
	}
}
