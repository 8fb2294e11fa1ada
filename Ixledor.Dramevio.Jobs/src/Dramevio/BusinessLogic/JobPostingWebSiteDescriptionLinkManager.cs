/*
 * Manages job posting web site description link records by pairing a DAO with an adaptor and
 * handing both to the shared base manager. Every constructor funnels into the last one, which
 * stores the DAO, passes everything to the base and then sets the table id. The two read methods
 * do not call the DAO directly; each wraps a DAO call in a delegate and hands it to a base helper,
 * which returns interface-typed results. Validation is supplied by overriding the base validator
 * hook.
 */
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
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class JobPostingWebSiteDescriptionLinkManager: BaseBusinessObjectManager<IJobPostingWebSiteDescriptionLink , JobPostingWebSiteDescriptionLink ,IJobPostingWebSiteDescriptionLinkSelectDto, IJobPostingWebSiteDescriptionLinkDto>, IJobPostingWebSiteDescriptionLinkManager
    {
        /// <summary>
        /// Kept as the entity-specific DAO interface so that SelectFirst and Select can call its
        /// typed queries; the same instance is also handed to the base.
        /// </summary>
        private readonly IJobPostingWebSiteDescriptionLinkDao _dao;

        /// <summary>
        /// C# picks this constructor for new with no arguments, because it prefers the overload
        /// that needs no default values. It builds the DAO with a null data proxy and leaves the
        /// option mode and user proxy null.
        /// </summary>
        public JobPostingWebSiteDescriptionLinkManager(): this(new JobPostingWebSiteDescriptionLinkDao(null), new JobPostingWebSiteDescriptionLinkAdaptor()) {}

        public JobPostingWebSiteDescriptionLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null): this(new JobPostingWebSiteDescriptionLinkDao(dataProxy), new JobPostingWebSiteDescriptionLinkAdaptor(), managerOptionMode) {}

        public JobPostingWebSiteDescriptionLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null): this(new JobPostingWebSiteDescriptionLinkDao(dataProxy), new JobPostingWebSiteDescriptionLinkAdaptor(), managerOptionMode, userProxy) {}

        public JobPostingWebSiteDescriptionLinkManager(IJobPostingWebSiteDescriptionLinkDao dao, ICommonWorkspaceAdaptor<IJobPostingWebSiteDescriptionLink , IJobPostingWebSiteDescriptionLinkSelectDto, IJobPostingWebSiteDescriptionLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null): base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;	
            TableId = 266;
        }

        public IJobPostingWebSiteDescriptionLink SelectFirst(int id)
        {
            // The DAO call is passed as a lambda, so the base helper runs it instead of receiving
            // a result that has already been fetched.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IJobPostingWebSiteDescriptionLink> Select(int jobDescriptionId)
        {
            return RunToListAdaptor(() => _dao.Select(jobDescriptionId), false);
        }

        protected override IBaseDataValidator<IJobPostingWebSiteDescriptionLink> GetDataValidator()
        {
            return new JobPostingWebSiteDescriptionLinkValidator(this);
        }
    }
}
