using System.Collections.Generic;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The RecordRetentionPolicy Manager
    /// </summary>
    public class RecordRetentionPolicyManager : BaseBusinessObjectManager<IRecordRetentionPolicy, RecordRetentionPolicy, IRecordRetentionPolicySelectDto, IRecordRetentionPolicyDto>, IRecordRetentionPolicyManager
    {
        /// <summary>
        /// Unlike the other managers this field is not readonly, yet it is only assigned in the
        /// constructor.
        /// </summary>
        private IRecordRetentionPolicyDao _dao;

        /// <summary>
        /// Constructor for IoC container.
        /// Recommended constructor for an object obtained from IoC object
        /// </summary>
        public RecordRetentionPolicyManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordRetentionPolicyDao(dataProxy), new RecordRetentionPolicyAdaptor(), managerOptionMode, null)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// Recommended constructor for an object obtained not from IoC object
        /// </summary>
        public RecordRetentionPolicyManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordRetentionPolicyDao(dataProxy), new RecordRetentionPolicyAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// It is supposed that "dao" and "adaptor" is mocked.
        /// </summary>
        public RecordRetentionPolicyManager(IRecordRetentionPolicyDao dao, ICommonWorkspaceAdaptor<IRecordRetentionPolicy, IRecordRetentionPolicySelectDto, IRecordRetentionPolicyDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // The same DAO instance is used by base, so both share one data proxy.
            _dao = dao;
            // Set after the base constructor has run, so the base constructor cannot see this
            // value.
            TableId = 238;
        }

        /// <summary>
        /// Select.
        /// </summary>
        public ICollection<IRecordRetentionPolicy> Select(DramevioTableId tableId, int recordId)
        {
            // Table id comes first and record id second, the reverse order of
            // RecordRecurrenceManager.Select; swapping the two int arguments would still compile.
            // The false flag is forwarded unchanged.
            return RunToListAdaptor(() => _dao.Select((int)tableId, recordId), false);
        }

        /// <summary>
        /// SelectFirst.
        /// </summary>
        public IRecordRetentionPolicy SelectFirst(int id)
        {
            // The DAO result passes through the adaptor before it is returned.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// The validator receives this manager, so validation uses this manager's context.
        /// </summary>
        protected override IBaseDataValidator<IRecordRetentionPolicy> GetDataValidator()
        {
            return new RecordRetentionPolicyValidator(this);
        }
    }
}
