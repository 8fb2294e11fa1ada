/*
 * Manages job alert option records by pairing a job alert options DAO and adaptor with the shared
 * base manager. Every convenience constructor builds a default DAO and adaptor and chains into the
 * standard constructor, which keeps the typed DAO and sets the table id. The two lookups pass
 * their DAO query as a deferred delegate to the inherited RunToAdaptor and return its result, and
 * GetDataValidator supplies the validator used for this record type.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
	#region Class Declarations ...

	public class JobAlertOptionsManager : BaseBusinessObjectManager<Interfaces.Jobs.BusinessObjects.IJobAlertOptions, JobAlertOptions, IJobAlertOptionsSelectDto, IJobAlertOptionsDto>, Interfaces.Jobs.BusinessLogic.IJobAlertOptionsManager
	{
		#region Private Values ...

		/// <summary>
		/// Typed as IJobAlertOptionsDao so the custom lookups can reach queries the base DAO type
		/// lacks; it is assigned only in the standard constructor, which every other constructor
		/// chains to.
		/// </summary>
		private readonly IJobAlertOptionsDao _dao;

		#endregion

		//Constructor Overloads
		#region Constructors ...

		public JobAlertOptionsManager()
			: this(new JobAlertOptionsDao(), new Adaptors.JobAlertOptionsAdaptor(), userProxy: null)
		{
		}

		/// <summary>
		/// Forwards the data proxy to the DAO; the user proxy stays null.
		/// </summary>
		public JobAlertOptionsManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new JobAlertOptionsDao(dataProxy), new Adaptors.JobAlertOptionsAdaptor(), managerOptionMode, null)
		{
		}

		/// <summary>
		/// Same as the overload above, but also forwards the user proxy to the base manager.
		/// </summary>
		public JobAlertOptionsManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new JobAlertOptionsDao(dataProxy), new Adaptors.JobAlertOptionsAdaptor(), managerOptionMode, userProxy)
		{
		}

		//Constructor Standard Version
		public JobAlertOptionsManager(IJobAlertOptionsDao dao, ICommonWorkspaceAdaptor<Interfaces.Jobs.BusinessObjects.IJobAlertOptions, IJobAlertOptionsSelectDto, IJobAlertOptionsDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// Same instance that was handed to the base constructor.
			_dao = dao;
			// Set after the base constructor has finished, so code in the base constructor does
			// not see this value.
			base.TableId = 270;
		}

		#endregion

		// Custom Methods
		#region Custom Methods ...

		public Interfaces.Jobs.BusinessObjects.IJobAlertOptions SelectFirst(int id)
		{
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		/// <summary>
		/// Looks up by person id, unlike SelectFirst which uses the record id, and still yields one
		/// object rather than a list.
		/// </summary>
		public Interfaces.Jobs.BusinessObjects.IJobAlertOptions Select(int personId)
		{
			return RunToAdaptor(() => _dao.Select(personId));
		}

		#endregion

		#region Override Methods ...

		protected override Common.Interfaces.Validators.IBaseDataValidator<Interfaces.Jobs.BusinessObjects.IJobAlertOptions> GetDataValidator()
		{
			// A new validator bound to this manager is built on each call.
			return new JobAlertOptionsValidator(this);
		}

		#endregion
	}

	#endregion
}
