using System.Collections.Generic;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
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
    /// The RecordRecurrence Manager
    /// </summary>
    public class RecordRecurrenceManager : BaseBusinessObjectManager<IRecordRecurrence, RecordRecurrence, IRecordRecurrenceSelectDto, IRecordRecurrenceDto>, IRecordRecurrenceManager
    {
        /// <summary>
        /// Kept as the concrete DAO type because SelectFirst and the lookup by record and table are
        /// not part of the base DAO contract.
        /// </summary>
        private readonly IRecordRecurrenceDao _dao;

        /// <summary>
        /// Constructor for IoC container.
        /// Recommended constructor for an object obtained from IoC object
        /// </summary>
        public RecordRecurrenceManager()
            : this(new RecordRecurrenceDao(null), new RecordRecurrenceAdaptor(), null, null)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// Recommended constructor for an object obtained not from IoC object
        /// </summary>
        public RecordRecurrenceManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordRecurrenceDao(dataProxy), new RecordRecurrenceAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// Recommended constructor for an object obtained not from IoC object
        /// </summary>
        public RecordRecurrenceManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordRecurrenceDao(dataProxy), new RecordRecurrenceAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// It is supposed that "dao" and "adaptor" is mocked.
        /// </summary>
        public RecordRecurrenceManager(IRecordRecurrenceDao dao, ICommonWorkspaceAdaptor<IRecordRecurrence, IRecordRecurrenceSelectDto, IRecordRecurrenceDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // The same DAO instance is used by base, so reads made here and reads made by the base
            // manager share one data proxy.
            _dao = dao;
            // Set after the base constructor has run; this is the same number as in
            // RecordRecurrenceExceptionManager.
            TableId = 130;
        }

        /// <summary>
        /// SelectFirst.
        /// </summary>
        public IRecordRecurrence SelectFirst(int id)
        {
            // The DAO result passes through the adaptor before it is returned.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Select.
        /// </summary>
        public ICollection<IRecordRecurrence> Select(int recordId, DramevioTableId tableId)
        {
            // The enum is cast to int because the DAO takes a plain table id; a value outside the
            // defined enum members is still passed on. The argument order is record id then table
            // id, the reverse of RecordRetentionPolicyManager.Select.
            return RunToListAdaptor(() => _dao.Select(recordId, (int)tableId), false);
        }

        /// <summary>
        /// The validator receives this manager, so it shares this manager's context.
        /// </summary>
        protected override IBaseDataValidator<IRecordRecurrence> GetDataValidator()
        {
            return new RecordRecurrenceValidator(this);
        }
    }
}
