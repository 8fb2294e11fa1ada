/*
 * Manages applicant inbox entries by forwarding lookups and status changes to an
 * IApplicantInboxDao. Each DAO call is wrapped in a lambda and handed to the base manager's
 * RunToAdaptor or RunToListAdaptor. Every constructor chains into the one that takes a DAO, which
 * passes the DAO and adaptor to the base class and keeps the DAO in _dao for the query methods.
 * ApplicantInboxStatus values are cast to byte before they reach the DAO.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class ApplicantInboxManager : BaseBusinessObjectManager<IApplicantInbox, ApplicantInbox, IApplicantInboxSelectDto, IApplicantInboxDto>, IApplicantInboxManager
    {
        /// <summary>
        /// Same instance that is passed to the base constructor; the query methods call it directly
        /// instead of going through the base class.
        /// </summary>
        private readonly IApplicantInboxDao _dao;

        /// <summary>
        /// Builds the DAO with a null data proxy, and passes no option mode or user proxy.
        /// </summary>
        public ApplicantInboxManager()
            : this(new ApplicantInboxDao(null), new ApplicantInboxAdaptor(), null, null)
        {
        }

        public ApplicantInboxManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ApplicantInboxDao(dataProxy), new ApplicantInboxAdaptor(), managerOptionMode)
        {
        }

        public ApplicantInboxManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ApplicantInboxDao(dataProxy), new ApplicantInboxAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Target of the other constructors, which supply a new ApplicantInboxDao and
        /// ApplicantInboxAdaptor.
        /// </summary>
        public ApplicantInboxManager(IApplicantInboxDao dao, ICommonWorkspaceAdaptor<IApplicantInbox, IApplicantInboxSelectDto, IApplicantInboxDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        protected override IBaseDataValidator<IApplicantInbox> GetDataValidator()
        {
            // Creates a new validator on each call, bound to this manager.
            return new ApplicantInboxValidator(this);
        }

        public IApplicantInbox SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IApplicantInbox> Select(int? id, ApplicantInboxStatus? status)
        {
            // A null status stays null; otherwise the enum is cast to its byte value, so a status
            // with underlying value 2 reaches the DAO as 2.
            return RunToListAdaptor(() => _dao.Select(id, status == null ? null : (byte)status));
        }

        public ICollection<IApplicantInbox> Select(IApplicantInboxFilterParameters parameters)
        {
            // Passes null for id and status so only the filter fields from parameters reach the
            // DAO; parameters itself must not be null.
            return RunToListAdaptor(() => _dao.Select(null, null, parameters.FilterText, parameters.FromDate, parameters.ToDate, parameters.IsJustMine, parameters.IncludeProcessed));
        }

        public IApplicantInbox SetProcessingState(int id, ApplicantInboxStatus status, int? personId = null)
        {
            // When personId is omitted, null is passed to the DAO.
            return RunToAdaptor(() => _dao.SetProcessingState(id, (byte)status, personId));
        }
    }
}
