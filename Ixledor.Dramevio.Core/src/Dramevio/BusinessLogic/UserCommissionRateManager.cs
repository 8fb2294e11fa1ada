/*
 * Manages user commission rate records through the shared base manager. Constructors build or
 * accept a data access object and adaptor, hand them to the base, and keep the data access object
 * for direct queries. Reads go through the base list adaptor, and validation goes to a validator
 * that receives this manager.
 */
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class UserCommissionRateManager : BaseBusinessObjectManager<IUserCommissionRate, UserCommissionRate, IUserCommissionRateSelectDto, IUserCommissionRateDto>, IUserCommissionRateManager
	{
		private readonly IUserCommissionRateDao _dao;
		
		#region Constructors
		/// <summary>
		/// The parameterless and proxy constructors each create a new data access object and
		/// adaptor and chain to the last constructor, which is the only one that calls the base.
		/// </summary>
		public UserCommissionRateManager() : this(new UserCommissionRateDao(), new UserCommissionRateAdaptor()) { }
		public UserCommissionRateManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new UserCommissionRateDao(dataProxy), new UserCommissionRateAdaptor(), managerOptionMode) {}
		public UserCommissionRateManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new UserCommissionRateDao(dataProxy), new UserCommissionRateAdaptor(), managerOptionMode, userProxy) {}
		public UserCommissionRateManager(IUserCommissionRateDao dao, ICommonWorkspaceAdaptor<IUserCommissionRate, IUserCommissionRateSelectDto, IUserCommissionRateDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
		{
			this._dao = dao;
			// The table id is the same for every instance, whichever constructor is used.
			TableId = 32;
		}
		#endregion	
		
		#region Select methods	
		/// <summary>
		/// Passes a null id through to the data access query instead of filtering here.
		/// </summary>
		public ICollection<IUserCommissionRate> Select() { return Select(null); }
		public ICollection<IUserCommissionRate> Select(int? id)
		{
			return RunToListAdaptor(() => { return _dao.Select(id); }, false);
		}		
		#endregion	

		#region Abstract methods
		protected override IBaseDataValidator<IUserCommissionRate> GetDataValidator()
		{
			return new UserCommissionRateValidator(this);
		}		
		#endregion
	}
}
