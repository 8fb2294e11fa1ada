/*
 * Manages company department records through the shared BaseBusinessObjectManager. Each public
 * constructor creates a CompanyDepartmentDao and a CompanyDepartmentAdaptor and ends in the
 * four-argument constructor, which stores the DAO and sets the table id. Reads wrap one DAO call
 * each in the base RunToAdaptor or RunToListAdaptor helper. UpdateParent writes through the DAO
 * first and only then patches the matching item already held in Items. SortByName rebuilds Items
 * in name order.
 */
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.BusinessObjects;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class CompanyDepartmentManager : BaseBusinessObjectManager<
        ICompanyDepartment,
        CompanyDepartment,
        ICompanyDepartmentSelectDto,
        ICompanyDepartmentDto>, ICompanyDepartmentManager
    {
        /// <summary>
        /// A readonly, typed DAO used for the department-specific calls; it is set once in the
        /// four-argument constructor.
        /// </summary>
        readonly ICompanyDepartmentDao _dao;

        public CompanyDepartmentManager() : this(
            new CompanyDepartmentDao(),
            new CompanyDepartmentAdaptor(),
            null,
            null)
        {
        }

        public CompanyDepartmentManager(
            IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null) : this(
            new CompanyDepartmentDao(dataProxy),
            new CompanyDepartmentAdaptor(),
            managerOptionMode,
            null)
        {
        }

        public CompanyDepartmentManager(
            IUserProxy userProxy = null,
            IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null) : this(
            new CompanyDepartmentDao(dataProxy),
            new CompanyDepartmentAdaptor(),
            managerOptionMode,
            userProxy)
        {
        }

        public CompanyDepartmentManager(
            ICompanyDepartmentDao dao,
            ICommonWorkspaceAdaptor<
                ICompanyDepartment,
                ICompanyDepartmentSelectDto,
                ICompanyDepartmentDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null) : base(
            dao,
            adaptor,
            managerOptionMode,
            userProxy)
        {
            _dao = dao;
            // TableId takes an int, so the enum value is cast.
            TableId = (int)DramevioTableId.CompanyDepartment;
        }

        public ICompanyDepartment SelectFirst(int id)
        {
            return RunToAdaptor(() =>
            {
                return _dao.SelectFirst(id);
            });
        }

        public ICollection<ICompanyDepartment> Select(int companyId)
        {
            return RunToListAdaptor(() =>
            {
                return _dao.Select(companyId);
            });
        }

        /// <summary>
        /// Example: UpdateParent(7, 3) asks the DAO to set department 7's parent to 3, passing the
        /// current user's id from StaticUserProxy. If the DAO returns true and ItemById finds 7
        /// among the loaded items, that item's ParentCompanyDepartmentId also becomes 3. A false
        /// result leaves the loaded items untouched, and a department that is not loaded is not
        /// patched.
        /// </summary>
        public bool UpdateParent(int id, int parentId)
        {
            bool result = _dao.UpdateParent(id, StaticUserProxy.UserProxy.User.Id, parentId);
            if (result)
            {
                var item = ItemById(id);
                if (item != null)
                {
                    item.ParentCompanyDepartmentId = parentId;
                }
            }

            return result;
        }

        public void SortByName()
        {
            // The copy is required because OrderBy runs lazily, so ordering Items itself after
            // Clear would yield nothing and drop every item.
            var list = new List<ICompanyDepartment>(Items);
            Items.Clear();
            // OrderBy is a stable sort, so departments with equal names keep their previous
            // relative order.
            AddItems(list.OrderBy(obj => obj.Name));
        }

        protected override IBaseDataValidator<ICompanyDepartment> GetDataValidator()
        {
            return new CompanyDepartmentValidator(this);
        }
    }
}
