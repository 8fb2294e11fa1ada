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
using Ixledor.Dramevio.Interfaces.RecordPosting.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordPosting.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordPosting.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordPosting.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The RecordPostingConfiguration Manager
    /// </summary>
    public class RecordPostingConfigurationManager : BaseBusinessObjectManager<IRecordPostingConfiguration, RecordPostingConfiguration, IRecordPostingConfigurationSelectDto, IRecordPostingConfigurationDto>, IRecordPostingConfigurationManager
    {
        /// <summary>
        /// Kept as the concrete DAO type so that Select can reach its id filter; the base manager
        /// receives the same instance through the constructor chain.
        /// </summary>
        private readonly IRecordPostingConfigurationDao _dao;

        /// <summary>
        /// Constructor for IoC container.
        /// Recommended constructor for an object obtained from IoC object
        /// </summary>
        public RecordPostingConfigurationManager()
            : this(new RecordPostingConfigurationDao(null), new RecordPostingConfigurationAdaptor(), null, null)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// Recommended constructor for an object obtained not from IoC object
        /// </summary>
        public RecordPostingConfigurationManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordPostingConfigurationDao(dataProxy), new RecordPostingConfigurationAdaptor(), managerOptionMode, null)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// Recommended constructor for an object obtained not from IoC object
        /// </summary>
        public RecordPostingConfigurationManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordPostingConfigurationDao(dataProxy), new RecordPostingConfigurationAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Constructor for an object separately from IoC container.
        /// It is supposed that "dao" and "adaptor" is mocked.
        /// </summary>
        public RecordPostingConfigurationManager(IRecordPostingConfigurationDao dao, ICommonWorkspaceAdaptor<IRecordPostingConfiguration, IRecordPostingConfigurationSelectDto, IRecordPostingConfigurationDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Must be the same object handed to base, so queries from Select and from the base
            // manager work against one DAO and one data proxy.
            _dao = dao;
        }

        /// <summary>
        /// Select.
        /// </summary>
        public ICollection<IRecordPostingConfiguration> Select(int? id = null)
        {
            // A null id is passed straight through to the DAO, so the filter on null rests with
            // the DAO. The false flag is forwarded unchanged to RunToListAdaptor, and every list
            // select in these managers passes false.
            return RunToListAdaptor(() => _dao.Select(id), false);
        }

        /// <summary>
        /// The validator is given this manager, so validation runs with this manager's DAO, user
        /// proxy and option mode rather than fresh defaults.
        /// </summary>
        protected override IBaseDataValidator<IRecordPostingConfiguration> GetDataValidator()
        {
            return new RecordPostingConfigurationValidator(this);
        }
    }
}
