/*
 * Manages job project records with the same layout as the other managers here: a DAO and an
 * adaptor are handed to the shared base manager, and the typed DAO is kept for two read methods. A
 * read by id returns a single item. Select returns the projects for one company id as a
 * collection. Both go through base helpers that take the DAO call as a delegate.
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
    public class JobProjectManager: BaseBusinessObjectManager<IJobProject , JobProject ,IJobProjectSelectDto, IJobProjectDto>, IJobProjectManager
    {
        private readonly IJobProjectDao _dao;

        public JobProjectManager(): this(new JobProjectDao(null), new JobProjectAdaptor()) {}

        public JobProjectManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null): this(new JobProjectDao(dataProxy), new JobProjectAdaptor(), managerOptionMode) {}

        /// <summary>
        /// Takes a user proxy on top of what the previous constructor takes, and passes it through
        /// to the base as the last argument.
        /// </summary>
        public JobProjectManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null): this(new JobProjectDao(dataProxy), new JobProjectAdaptor(), managerOptionMode, userProxy) {}

        public JobProjectManager(IJobProjectDao dao, ICommonWorkspaceAdaptor<IJobProject , IJobProjectSelectDto, IJobProjectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null): base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;	
            TableId = 53;
        }

        public IJobProject SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IJobProject> Select(int companyId)
        {
            // The company id goes straight to the DAO, so the filtering happens there and not in
            // this manager.
            return RunToListAdaptor(() => _dao.Select(companyId), false);
        }

        protected override IBaseDataValidator<IJobProject> GetDataValidator()
        {
            return new JobProjectValidator(this);
        }
    }
}
