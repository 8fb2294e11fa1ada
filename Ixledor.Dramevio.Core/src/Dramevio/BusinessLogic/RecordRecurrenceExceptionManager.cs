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
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The RecordRecurrenceException Manager
    /// </summary>
    public class RecordRecurrenceExceptionManager : BaseBusinessObjectManager<IRecordRecurrenceException, RecordRecurrenceException, IRecordRecurrenceExceptionSelectDto, IRecordRecurrenceExceptionDto>, IRecordRecurrenceExceptionManager
    {
        /// <summary>
        /// Kept as the concrete DAO type because SelectFirst and the lookup by parent recurrence
        /// are not part of the base DAO contract.
        /// </summary>
        private readonly IRecordRecurrenceExceptionDao _dao;

        /// <summary>
        /// Constructor for IoC container.
        /// Recommended constructor for an object obtained from IoC object
        /// </summary>
        public RecordRecurrenceExceptionManager()
            : this(new RecordRecurrenceExceptionDao(null), new RecordRecurrenceExceptionAdaptor(), null, null)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// Recommended constructor for an object obtained not from IoC object
        /// </summary>
        public RecordRecurrenceExceptionManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordRecurrenceExceptionDao(dataProxy), new RecordRecurrenceExceptionAdaptor(), managerOptionMode, null)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// Recommended constructor for an object obtained not from IoC object
        /// </summary>
        public RecordRecurrenceExceptionManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordRecurrenceExceptionDao(dataProxy), new RecordRecurrenceExceptionAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// It is supposed that "dao" and "adaptor" is mocked.
        /// </summary>
        public RecordRecurrenceExceptionManager(IRecordRecurrenceExceptionDao dao, ICommonWorkspaceAdaptor<IRecordRecurrenceException, IRecordRecurrenceExceptionSelectDto, IRecordRecurrenceExceptionDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Must be the same instance given to base, so SelectFirst and Select share the data
            // proxy that the base manager uses.
            _dao = dao;
            // Set after the base constructor has run, so any use of TableId while base is being
            // built sees the earlier value. This is the same number that RecordRecurrenceManager
            // assigns.
            TableId = 130;
        }

        /// <summary>
        /// SelectFirst.
        /// </summary>
        public IRecordRecurrenceException SelectFirst(int id)
        {
            // Goes through RunToAdaptor, so the DAO result is converted by the adaptor into the
            // business object rather than returned raw.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Select.
        /// </summary>
        public ICollection<IRecordRecurrenceException> Select(int recordRecurrenceId)
        {
            // Selects by the parent recurrence id, not by the exception's own id; the false flag
            // is forwarded unchanged to RunToListAdaptor.
            return RunToListAdaptor(() => _dao.Select(recordRecurrenceId), false);
        }

        /// <summary>
        /// The validator receives this manager, so it validates with this manager's context and
        /// data access.
        /// </summary>
        protected override IBaseDataValidator<IRecordRecurrenceException> GetDataValidator()
        {
            return new RecordRecurrenceExceptionValidator(this);
        }
    }
}
