/*
 * Gives access to the recipients of a distribution group. It has a single query, which filters by
 * group id and passes the DAO call to the base RunToListAdaptor helper. The base manager is the
 * three-argument form with no separate DTO type. The adaptor is therefore a plain IAdaptor. Unlike
 * the group and education managers, it sets no TableId and supplies no validator.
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
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic {
	public class DistributionGroupRecipientManager: BaseBusinessObjectManager<IDistributionGroupRecipient, DistributionGroupRecipient, IDistributionGroupRecipientSelectDto>, IDistributionGroupRecipientManager {
		/// <summary>
		/// Not readonly, because the convenience constructors assign it again in their bodies after
		/// chaining.
		/// </summary>
		private IDistributionGroupRecipientDao _dao;
		#region Constructors
		/// <summary>
		/// After chaining, reads the DAO back from the base Dao property and casts it to the
		/// recipient interface. If that property held an object without this interface, the cast
		/// would throw InvalidCastException.
		/// </summary>
		public DistributionGroupRecipientManager() : this(new DistributionGroupRecipientDao(), new DistributionGroupRecipientAdaptor()) {
			_dao = (IDistributionGroupRecipientDao)this.Dao;
		}

		public DistributionGroupRecipientManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new DistributionGroupRecipientDao(dataProxy), new DistributionGroupRecipientAdaptor(), managerOptionMode ) {
			_dao = (IDistributionGroupRecipientDao)Dao;
		}

		public DistributionGroupRecipientManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null ) : this(new DistributionGroupRecipientDao(dataProxy), new DistributionGroupRecipientAdaptor(), managerOptionMode, userProxy ) {
			_dao = (IDistributionGroupRecipientDao)Dao;
		}

		/// <summary>
		/// Every other constructor chains here. This is where _dao is first set from the dao
		/// argument.
		/// </summary>
		public DistributionGroupRecipientManager(IDistributionGroupRecipientDao dao, IAdaptor<IDistributionGroupRecipient, IDistributionGroupRecipientSelectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy) {
			_dao = dao;
		}
		#endregion

		#region Methods

		/// <summary>
		/// The group id goes straight to the DAO with no check here. The list comes from the
		/// RunToListAdaptor call with its flag set to false.
		/// </summary>
		public ICollection<IDistributionGroupRecipient> Select(Int32 distributionGroupId) {
			return RunToListAdaptor(() => _dao.Select(distributionGroupId), false);
		}
		#endregion
	}
}
