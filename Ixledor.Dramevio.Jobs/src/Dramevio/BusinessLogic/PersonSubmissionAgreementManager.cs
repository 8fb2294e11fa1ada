/*
 * Provides the business-object manager for person submission agreements. It adds to the shared
 * base manager two lookups by id and a validator. Each constructor chains to the last one, which
 * hands the DAO, the adaptor, the option mode and the user proxy to the base class. It also keeps
 * the DAO for the type-specific queries and sets the table id.
 */
using System.Collections.Generic;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class PersonSubmissionAgreementManager : BaseBusinessObjectManager<IPersonSubmissionAgreement, PersonSubmissionAgreement, IPersonSubmissionAgreementSelectDto, IPersonSubmissionAgreementDto>, IPersonSubmissionAgreementManager
	{

		/// <summary>
		/// Typed reference to the same DAO given to the base class, kept so the type-specific
		/// select methods can call it directly.
		/// </summary>
		private IPersonSubmissionAgreementDao _dao;

		/// <summary>
		/// Builds the DAO with a null data proxy and a new adaptor, leaving the option mode and
		/// user proxy at null.
		/// </summary>
		public PersonSubmissionAgreementManager() : this(new PersonSubmissionAgreementDao(null), new PersonSubmissionAgreementAdaptor())
		{

		}

		public PersonSubmissionAgreementManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new PersonSubmissionAgreementDao(dataProxy), new PersonSubmissionAgreementAdaptor(), managerOptionMode)
		{

		}

		public PersonSubmissionAgreementManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new PersonSubmissionAgreementDao(dataProxy), new PersonSubmissionAgreementAdaptor(), managerOptionMode, userProxy)
		{

		}

		public PersonSubmissionAgreementManager(IPersonSubmissionAgreementDao dao, ICommonWorkspaceAdaptor<IPersonSubmissionAgreement, IPersonSubmissionAgreementSelectDto, IPersonSubmissionAgreementDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;
			// Fixed table id for this business object, set after the base constructor has run.
			TableId = 239;
		}

		public IPersonSubmissionAgreement SelectFirst(int id)
		{
			// The DAO call is passed as a delegate, so it runs inside the base helper that turns
			// its result into the interface type.
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		public ICollection<IPersonSubmissionAgreement> Select(int personSubmissionId)
		{
			// Returns every agreement for one person submission by passing the DAO query to the
			// base list helper.
			return RunToListAdaptor(() => _dao.Select(personSubmissionId), false);
		}

		protected override IBaseDataValidator<IPersonSubmissionAgreement> GetDataValidator()
		{
			return new PersonSubmissionAgreementValidator(this);
		}
	}
}
