/*
 * Exposes education institute records through the shared base manager. It offers a lookup by id
 * and a search by name and institution type list item. Each passes its DAO call as a delegate to
 * the base RunToAdaptor or RunToListAdaptor helper. All constructors chain into the
 * DAO-and-adaptor constructor, which stores the typed DAO and sets TableId 5. Saved data is
 * checked through an institute validator built around this manager.
 */
using System;
using System.Collections.Generic;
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
	public class EducationInstituteManager: BaseBusinessObjectManager<IEducationInstitute, EducationInstitute, IEducationInstituteSelectDto, IEducationInstituteDto>, IEducationInstituteManager {
	    /// <summary>
	    /// Fully qualified, yet it names the same interface as the constructor parameter type.
	    /// Every constructor path sets it.
	    /// </summary>
	    private readonly Ixledor.Dramevio.Interfaces.Common.DataAccessObjects.IEducationInstituteDao _dao;
		#region Constructors
		/// <summary>
		/// Chains into the DAO-taking constructor, then reads the DAO back from the base Dao
		/// property and casts it. The cast throws if that object lacks the interface.
		/// </summary>
		public EducationInstituteManager() : this(new EducationInstituteDao(), new EducationInstituteAdaptor()) {
            _dao = (IEducationInstituteDao) this.Dao;
        }

		public EducationInstituteManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new EducationInstituteDao(dataProxy), new EducationInstituteAdaptor(), managerOptionMode ) {
			_dao = (IEducationInstituteDao) this.Dao;
		}

		public EducationInstituteManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null ) : this(new EducationInstituteDao(dataProxy), new EducationInstituteAdaptor(), managerOptionMode, userProxy ) {
			_dao = (IEducationInstituteDao) this.Dao;
		}

		/// <summary>
		/// The only constructor that sets TableId, so every path gets 5 through chaining. A null
		/// adaptor is passed on to the base as is.
		/// </summary>
		public EducationInstituteManager(IEducationInstituteDao dao, Ixledor.Common.Interfaces.Adaptors.ICommonWorkspaceAdaptor<IEducationInstitute, IEducationInstituteSelectDto, IEducationInstituteDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy) {
			_dao = dao;
			TableId = 5;
		}
		#endregion

		#region Methods


		public IEducationInstitute SelectFirst(Int32 id) {
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		/// <summary>
		/// Both filters default to null and reach the DAO unchanged. Select() with no arguments
		/// therefore sends two nulls, and how nulls are treated is left to the DAO.
		/// </summary>
		public ICollection<IEducationInstitute> Select(String name = null, Int32? institutionTypeListItemId = null) {
				return RunToListAdaptor(() => _dao.Select(name, institutionTypeListItemId), false);
		}

		#endregion

		#region Validation
		/// <summary>
		/// The base calls this hook for validation. The validator gets this manager so it can use
		/// the manager's queries.
		/// </summary>
		protected override IBaseDataValidator<IEducationInstitute> GetDataValidator() {
			return new EducationInstituteValidator(this );
		}

		#endregion
	}
}
