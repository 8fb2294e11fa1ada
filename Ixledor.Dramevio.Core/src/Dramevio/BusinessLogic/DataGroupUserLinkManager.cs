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
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	/// Holds custom methods that run SQL to get the data for managing DataGroupUserLink objects
	/// </summary>
	public class DataGroupUserLinkManager : Ixledor.Common.Managers.BaseBusinessObjectManager<IDataGroupUserLink, DataGroupUserLink, IDataGroupUserLinkSelectDto, IDataGroupUserLinkDto>, IDataGroupUserLinkManager
	{
		#region Constructors

		/// <summary>
		/// Constructor for use by customers. Please use this for all calls to the library.
		/// </summary>
		public DataGroupUserLinkManager()
			: this(new DataGroupUserLinkDao(), new DataGroupUserLinkAdaptor())
		{
			
		}

		/// <summary>
		/// Constructor for use by ATG
		/// </summary>
		/// <param name="dao">Data access object to interact with the database.</param>
		/// <param name="adaptor">Adaptor for converting data.</param>
		/// <param name="managerOptionMode">Amends the manager's data validation and managment rules.</param>
		/// <param name="userProxy">Object containing details of the user and their access rights.</param>
		public DataGroupUserLinkManager(IBaseDataAccessObject<IDataGroupUserLinkDto> dao, IAdaptor<IDataGroupUserLink, IDataGroupUserLinkSelectDto, IDataGroupUserLinkDto> adaptor, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			
		}
		#endregion Constructors

		#region CustomMethods

		/// <summary>
		/// Method to return the relevant validator class for the managed object type.
		/// </summary>
		/// <returns>Data validator.</returns>
		protected override IBaseDataValidator<IDataGroupUserLink> GetDataValidator()
		{
			// Each call returns a new validator bound to this manager, so validation sees the
			// items it currently holds.
			return new DataGroupUserLinkValidator(this);
		}
		#endregion CustomMethods
	}
}
