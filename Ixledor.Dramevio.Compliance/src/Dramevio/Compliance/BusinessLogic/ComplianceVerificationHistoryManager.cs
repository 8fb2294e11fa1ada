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
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.Compliance.BusinessLogic
{
    /// <summary>
    /// Manages compliance verification history: loads a single entry by id, or all entries for one
    /// user field value.
    /// </summary>
    public class ComplianceVerificationHistoryManager : BaseBusinessObjectManager<IComplianceVerificationHistory, ComplianceVerificationHistory, IComplianceVerificationHistorySelectDto, IComplianceVerificationHistoryDto>, IComplianceVerificationHistoryManager
    {
        /// <summary>
        /// Same object as the base Dao, typed so its SelectFirst and Select(int) overloads can be
        /// called.
        /// </summary>
        private readonly IComplianceVerificationHistoryDao _dao;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceVerificationHistoryManager"/> class.
        /// </summary>
        public ComplianceVerificationHistoryManager()
            : this(new ComplianceVerificationHistoryDao(), new ComplianceVerificationHistoryAdaptor())
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceVerificationHistoryManager"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        public ComplianceVerificationHistoryManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ComplianceVerificationHistoryDao(dataProxy), new ComplianceVerificationHistoryAdaptor(), managerOptionMode)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceVerificationHistoryManager"/> class.
        /// </summary>
        /// <param name="userProxy">The user proxy.</param>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        public ComplianceVerificationHistoryManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ComplianceVerificationHistoryDao(dataProxy), new ComplianceVerificationHistoryAdaptor(), managerOptionMode, userProxy)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceVerificationHistoryManager"/> class.
        /// </summary>
        /// <param name="dao">The dao.</param>
        /// <param name="adaptor">The adaptor.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        /// <param name="userProxy">The user proxy.</param>
        public ComplianceVerificationHistoryManager(IComplianceVerificationHistoryDao dao, ICommonWorkspaceAdaptor<IComplianceVerificationHistory, IComplianceVerificationHistorySelectDto, IComplianceVerificationHistoryDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Every other constructor chains to this one, so it is the only place that sets the
            // field and TableId.
            _dao = dao;
            // Table id the base manager uses for history records; it must stay in line with the
            // table the DAO reads.
            TableId = 263;
        }

        #endregion Constructors

        /// <summary>
        /// Loads one history entry by its id through the adaptor, which converts the row into a
        /// business object.
        /// </summary>
        public IComplianceVerificationHistory SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Returns every history entry recorded against the given user field value id.
        /// </summary>
        public ICollection<IComplianceVerificationHistory> Select(int userFieldValueId)
        {
            return RunToListAdaptor(() => _dao.Select(userFieldValueId));
        }

        protected override IBaseDataValidator<IComplianceVerificationHistory> GetDataValidator()
        {
            return new ComplianceVerificationHistoryValidator(this);
        }
    }
}
