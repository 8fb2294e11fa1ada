/*
 * Keeps a history of which jobs were posted to which posting provider. SetJobPosted inserts a row
 * through the base class's insert workspace, while Select and IsJobPosted read rows back from the
 * DAO through the base adaptor helper. The convenience constructors build a JobPostingHistoryDao
 * and an adaptor and end in the constructor that takes the DAO, which also sets the table id.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class JobPostingHistoryManager : BaseBusinessObjectManager<IJobPostingHistory, JobPostingHistory, IJobPostingHistorySelectDto, IJobPostingHistoryDto>, IJobPostingHistoryManager
    {
        private readonly IJobPostingHistoryDao _dao;

        /// <summary>
        /// Chains to the DAO-taking constructor, then reassigns _dao from the base Dao property
        /// cast to IJobPostingHistoryDao.
        /// </summary>
        public JobPostingHistoryManager()
            : this(new JobPostingHistoryDao(),
                   new JobPostingHistoryAdaptor())
        {
            _dao = (IJobPostingHistoryDao)Dao;
        }

        public JobPostingHistoryManager(IDataProxy dataProxy = null,
                                        ManagerOptionMode? managerOptionMode = null)
            : this(new JobPostingHistoryDao(dataProxy),
                   new JobPostingHistoryAdaptor(),
                   managerOptionMode)
        {
            _dao = (IJobPostingHistoryDao)Dao;
        }

        public JobPostingHistoryManager(IUserProxy userProxy = null,
                                        IDataProxy dataProxy = null,
                                        ManagerOptionMode? managerOptionMode = null)
            : this(new JobPostingHistoryDao(dataProxy),
                   new JobPostingHistoryAdaptor(),
                   managerOptionMode,
                   userProxy)
        {
            _dao = (IJobPostingHistoryDao)Dao;
        }

        public JobPostingHistoryManager(IJobPostingHistoryDao dao,
                                        ICommonWorkspaceAdaptor<IJobPostingHistory, IJobPostingHistorySelectDto, IJobPostingHistoryDto> adaptor = null,
                                        ManagerOptionMode? managerOptionMode = null,
                                        IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = 246;
        }

        public ICollection<IJobPostingHistory> Select(int? id, int? jobId, JobPostingProvider? postingProvider)
        {
            // The nullable enum is cast to int?, so a null provider reaches the DAO as null and a
            // set provider as its underlying number; id and jobId pass through unchanged.
            return RunToListAdaptor(() => _dao.Select(id, jobId, (int?)postingProvider));
        }

        public bool SetJobPosted(int jobId, JobPostingProvider postingProvider)
        {
            // The workspace comes from the base class and only PostingProvider and JobId are set
            // here. The method returns whatever Commit(true) reports.
            var workspace = CreateWorkSpaceForInsert(null);
            workspace.Item.PostingProvider = postingProvider;
            workspace.Item.JobId = jobId;
            return workspace.Commit(true);
        }

        public bool IsJobPosted(int jobId, JobPostingProvider postingProvider)
        {
            // A job counts as posted to a provider when Select, called with no id, returns at
            // least one row for that job and provider.
            return Select(null, jobId, postingProvider).FirstOrDefault() != null;
        }

        protected override IBaseDataValidator<IJobPostingHistory> GetDataValidator()
        {
            // Returns a new validator constructed with this manager on each call, for the base
            // class to use.
            return new JobPostingHistoryValidator(this);
        }
    }
}
