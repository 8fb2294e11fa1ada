using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Compliance.Adaptors;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.DataAccessObjects;
using Ixledor.Dramevio.Compliance.Validators;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Compliance.BusinessLogic
{
    /// <summary>
    /// Manages compliance requests: selects them through the request DAO and converts rows to
    /// business objects through the adaptor supplied at construction.
    /// </summary>
    public class ComplianceRequestManager : BaseBusinessObjectManager<IComplianceRequest, ComplianceRequest, IComplianceRequestSelectDto, IComplianceRequestDto>, IComplianceRequestManager
    {
        /// <summary>
        /// Same instance as the base Dao, kept with its specific type so the filtered Select
        /// overload can be called without a cast each time.
        /// </summary>
        private readonly IComplianceRequestDao _dao;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceRequestManager"/> class.
        /// </summary>
        public ComplianceRequestManager()
            : this(new ComplianceRequestDao(), new ComplianceRequestAdaptor())
        {
            // The chained constructor has already assigned this field, so this reassignment is
            // redundant.
            _dao = (IComplianceRequestDao)Dao;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceRequestManager"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        public ComplianceRequestManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ComplianceRequestDao(dataProxy), new ComplianceRequestAdaptor(), managerOptionMode)
        {
            _dao = (IComplianceRequestDao)Dao;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceRequestManager"/> class.
        /// </summary>
        /// <param name="userProxy">The user proxy.</param>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        public ComplianceRequestManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ComplianceRequestDao(dataProxy), new ComplianceRequestAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IComplianceRequestDao)Dao;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceRequestManager"/> class.
        /// </summary>
        /// <param name="dao">The dao.</param>
        /// <param name="adaptor">The adaptor.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        /// <param name="userProxy">The user proxy.</param>
        public ComplianceRequestManager(IComplianceRequestDao dao, ICommonWorkspaceAdaptor<IComplianceRequest, IComplianceRequestSelectDto, IComplianceRequestDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Table id used by the base manager for this record type; changing it points the
            // manager at a different table.
            TableId = 225;
        }

        #endregion Constructors

        /// <summary>
        /// Every filter is optional; a null filter is passed through as null. Table ids are cast
        /// from the enum to int for the DAO.
        /// </summary>
        public ICollection<IComplianceRequest> Select(DramevioTableId? sourceTableId = null, int? sourceRecordId = null,
            DramevioTableId? targetTableId = null, int? targetRecordId = null, int? requestedUserId = null, bool isIncomplete = false, bool includeRecordName = true)
        {
            // Nullable enums are converted explicitly so that an unset table id stays null rather
            // than becoming zero.
            return RunToListAdaptor(() => _dao.Select(sourceTableId.HasValue ? (int)sourceTableId : null, sourceRecordId, targetTableId.HasValue ? (int)targetTableId : null, targetRecordId, requestedUserId, isIncomplete, includeRecordName));
        }

        /// <summary>
        /// Filters only by requesting user, passing null for both the source and the target.
        /// </summary>
        public ICollection<IComplianceRequest> SelectRequested(int? requestedUserId = null, bool isIncomplete = false, bool includeRecordName = true)
        {
            // With a null requestedUserId, the only remaining filters are isIncomplete and
            // includeRecordName.
            return RunToListAdaptor(() => _dao.Select(null, null, null, null, requestedUserId, isIncomplete, includeRecordName));
        }

        protected override IBaseDataValidator<IComplianceRequest> GetDataValidator()
        {
            return new ComplianceRequestValidator(this);
        }
    }
}
