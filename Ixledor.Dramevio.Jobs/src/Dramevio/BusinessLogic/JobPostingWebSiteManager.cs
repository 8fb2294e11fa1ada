/*
 * Manages job posting web site records through the shared base manager, which is built from a DAO
 * and an adaptor. The convenience constructors only choose which data proxy, option mode and user
 * proxy to use, and all of them chain into the last constructor. That constructor stores the DAO,
 * calls the base and then sets this manager's table id. Unlike the other managers here, Select
 * takes no filter and passes an unfiltered DAO query to the base list helper.
 */
using System.Collections.Generic;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class JobPostingWebSiteManager: BaseBusinessObjectManager<IJobPostingWebSite , JobPostingWebSite ,IJobPostingWebSiteSelectDto, IJobPostingWebSiteDto>, IJobPostingWebSiteManager
    {
        private readonly IJobPostingWebSiteDao _dao;

        public JobPostingWebSiteManager(): this(new JobPostingWebSiteDao(null), new JobPostingWebSiteAdaptor()) {}

        public JobPostingWebSiteManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null): this(new JobPostingWebSiteDao(dataProxy), new JobPostingWebSiteAdaptor(), managerOptionMode) {}

        public JobPostingWebSiteManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null): this(new JobPostingWebSiteDao(dataProxy), new JobPostingWebSiteAdaptor(), managerOptionMode, userProxy) {}

        /// <summary>
        /// The base constructor runs before TableId is assigned, so the base receives the DAO and
        /// adaptor but not yet this table id.
        /// </summary>
        public JobPostingWebSiteManager(IJobPostingWebSiteDao dao, ICommonWorkspaceAdaptor<IJobPostingWebSite , IJobPostingWebSiteSelectDto, IJobPostingWebSiteDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null): base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;	
            TableId = 265;
        }

        public IJobPostingWebSite SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IJobPostingWebSite> Select()
        {
            return RunToListAdaptor(() => _dao.Select(), false);
        }

        protected override IBaseDataValidator<IJobPostingWebSite> GetDataValidator()
        {
            // A new validator is built on each call and given this manager, so it can reach the
            // manager during validation.
            return new JobPostingWebSiteValidator(this);
        }
    }
}
