/*
 * Exposes education qualification records through the shared base manager. A lookup by id and an
 * unfiltered list both hand their DAO call as a lambda to a base helper. RunToAdaptor serves the
 * single record and RunToListAdaptor serves the list. The convenience constructors chain into the
 * DAO-and-adaptor constructor, which stores the typed DAO and sets TableId 234. The convenience
 * constructors then read the DAO back from the base Dao property. Validation uses a qualification
 * validator that receives this manager.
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
	public class EducationQualificationManager: BaseBusinessObjectManager<IEducationQualification, EducationQualification, IEducationQualificationSelectDto, IEducationQualificationDto>, IEducationQualificationManager {
		/// <summary>
		/// Typed as IEducationQualificationDao so SelectFirst and Select can be called on it
		/// directly. It is not readonly, since the constructor bodies reassign it.
		/// </summary>
		private IEducationQualificationDao _dao;
		#region Constructors
		/// <summary>
		/// The cast of the base Dao property runs after the chained constructor has finished. It
		/// throws InvalidCastException if the object lacks the qualification interface.
		/// </summary>
		public EducationQualificationManager() : this(new EducationQualificationDao(), new EducationQualificationAdaptor()) {
			_dao = (IEducationQualificationDao)this.Dao;
		}

		public EducationQualificationManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new EducationQualificationDao(dataProxy), new EducationQualificationAdaptor(), managerOptionMode ) {
			_dao = (IEducationQualificationDao)Dao;
		}

		public EducationQualificationManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null ) : this(new EducationQualificationDao(dataProxy), new EducationQualificationAdaptor(), managerOptionMode, userProxy ) {
			_dao = (IEducationQualificationDao)Dao;
		}

		/// <summary>
		/// Every constructor path ends here, so each instance gets TableId 234. The dao is stored
		/// before any override can be called.
		/// </summary>
		public EducationQualificationManager(IEducationQualificationDao dao, ICommonWorkspaceAdaptor<IEducationQualification, IEducationQualificationSelectDto, IEducationQualificationDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy) {
			_dao = dao;
			TableId = 234;
		}
		#endregion

		#region Methods

		/// <summary>
		/// What an unknown id returns depends on the DAO and RunToAdaptor, since no check is made
		/// here.
		/// </summary>
		public IEducationQualification SelectFirst(Int32 id) {
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		/// <summary>
		/// Takes no filter, so it asks the DAO for its full qualification list.
		/// </summary>
		public ICollection<IEducationQualification> Select() {
			return RunToListAdaptor(() => _dao.Select(), false);
		}
		#endregion

		#region Validation
		/// <summary>
		/// A new validator is built on each call and handed this manager.
		/// </summary>
		protected override IBaseDataValidator<IEducationQualification> GetDataValidator() {
			return new EducationQualificationValidator(this );
		}
		#endregion
	}
}
