/*
 * Manages agency applicant record links on top of the shared base manager. Each constructor chains
 * to the four-argument one, which hands the DAO, adaptor, option mode and user proxy to the base
 * and also keeps the typed DAO for its own queries. The two queries pass their DAO call as a
 * deferred lambda to the base helpers RunToAdaptor and RunToListAdaptor, so the DAO runs inside
 * those helpers. Validation goes through a validator built around this manager.
 */
using System;
using System.Collections.Generic;

using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;

using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class AgencyApplicantRecordLinkManager : BaseBusinessObjectManager<IAgencyApplicantRecordLink, AgencyApplicantRecordLink, IAgencyApplicantRecordLinkSelectDto, IAgencyApplicantRecordLinkDto>, IAgencyApplicantRecordLinkManager
    {
        private readonly IAgencyApplicantRecordLinkDao _dao;

		/// <summary>
		/// Builds its own DAO with a null data proxy and leaves the option mode and user proxy
		/// unset.
		/// </summary>
		public AgencyApplicantRecordLinkManager()
			: this(new AgencyApplicantRecordLinkDao(null), new AgencyApplicantRecordLinkAdaptor(), null, null)
        {
        }

		public AgencyApplicantRecordLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new AgencyApplicantRecordLinkDao(dataProxy), new AgencyApplicantRecordLinkAdaptor(), managerOptionMode, null)
        {
        }

		/// <summary>
		/// Differs from the data-proxy overload only in passing the user proxy on to the base.
		/// </summary>
		public AgencyApplicantRecordLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new AgencyApplicantRecordLinkDao(dataProxy), new AgencyApplicantRecordLinkAdaptor(), managerOptionMode, userProxy)
		{
		}

		public AgencyApplicantRecordLinkManager(IAgencyApplicantRecordLinkDao dao, ICommonWorkspaceAdaptor<IAgencyApplicantRecordLink, IAgencyApplicantRecordLinkSelectDto, IAgencyApplicantRecordLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// Kept separately because SelectFirst and Select call methods of the link-specific DAO
			// interface.
			_dao = dao;
			// This is set after the base constructor has run, so no code in that constructor sees
			// this value.
			TableId = 273;
		}

		public IAgencyApplicantRecordLink SelectFirst(int id)
		{
			return RunToAdaptor(() => _dao.SelectFirst(id));
		}

		public ICollection<IAgencyApplicantRecordLink> Select(int? statusListItemId, int? jobFunctionListItemId, int? companyId, int? suppliedCompanyContactId, bool isCurrent, int? jobId, DateTime? receivedFromDate, DateTime? receivedToDate)
        {
			return RunToListAdaptor(() => _dao.Select(statusListItemId, jobFunctionListItemId, companyId, suppliedCompanyContactId, isCurrent, jobId, receivedFromDate, receivedToDate), false);
        }

        protected override IBaseDataValidator<IAgencyApplicantRecordLink> GetDataValidator()
        {
            // A fresh validator is made on each call and given this manager.
            return new AgencyApplicantRecordLinkValidator(this);
        }
    }
}
