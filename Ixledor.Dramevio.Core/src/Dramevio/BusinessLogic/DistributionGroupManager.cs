/*
 * Exposes distribution group records through the shared base manager. Each public query hands a
 * DAO call as a delegate to a base helper (RunToAdaptor for one record, RunToListAdaptor for a
 * collection), so the query runs inside the base logic and not here. Every constructor chains into
 * the one that takes a DAO and adaptor. That one stores the typed DAO and sets the table id before
 * any query can run. Validation and lazy loading are base hooks, filled here with a group
 * validator and the unfiltered Select.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic {
	public class DistributionGroupManager: BaseBusinessObjectManager<IDistributionGroup, DistributionGroup, IDistributionGroupSelectDto, IDistributionGroupDto>, IDistributionGroupManager {
		/// <summary>
		/// Kept typed as IDistributionGroupDao so the query methods can call its SelectFirst and
		/// Select directly.
		/// </summary>
		private readonly IDistributionGroupDao _dao;
		#region Constructors
		public DistributionGroupManager() : this(new DistributionGroupDao(), new DistributionGroupAdaptor()) {
		}

		public DistributionGroupManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new DistributionGroupDao(dataProxy), new DistributionGroupAdaptor(), managerOptionMode ) {
		}

		public DistributionGroupManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null ) : this(new DistributionGroupDao(dataProxy), new DistributionGroupAdaptor(), managerOptionMode, userProxy ) {
		}

		/// <summary>
		/// Every other constructor ends here, so each instance stores the DAO and gets TableId 167.
		/// The adaptor, option mode and user proxy go to the base unchanged and may be null.
		/// </summary>
		public DistributionGroupManager(IDistributionGroupDao dao, ICommonWorkspaceAdaptor<IDistributionGroup, IDistributionGroupSelectDto, IDistributionGroupDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy) {
			_dao = dao;
			TableId = 167;
		}
		#endregion

		#region Methods

		/// <summary>
		/// The lookup is passed as a lambda, so the DAO is only called when RunToAdaptor invokes
		/// it.
		/// </summary>
		public IDistributionGroup SelectFirst(Int32 id) {
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		public ICollection<IDistributionGroup> Select() {
			return RunToListAdaptor(() => _dao.Select(), false);
		}
		#endregion

		#region Validation
		/// <summary>
		/// The validator is handed this manager, so it can reach the manager's own queries while
		/// checking a group.
		/// </summary>
		protected override IBaseDataValidator<IDistributionGroup> GetDataValidator() {
			return new DistributionGroupValidator(this );
		}


		/// <summary>
		/// Lazy loading reuses the unfiltered Select, which loads every group the DAO returns.
		/// </summary>
		protected override void RunLazyLoading() {
			Select();
		}
		#endregion

	}
}
