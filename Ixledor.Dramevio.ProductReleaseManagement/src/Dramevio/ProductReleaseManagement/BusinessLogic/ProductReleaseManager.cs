/*
 * Serves product release records in the same pattern as the other managers: every constructor
 * chains to the DAO-taking overload, and queries run the DAO through the inherited RunToAdaptor or
 * RunToListAdaptor. GetLatestVersion reads the inherited Items collection, and CheckForUpdates
 * compares a caller's major and minor version against that result. The lazy-loading hook is
 * overridden with an unfiltered Select. Deletion of older releases calls the DAO directly.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.Adaptors;
using Ixledor.Dramevio.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.ProductReleaseManagement.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Transactions;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Assembly;

namespace Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic
{
    public class ProductReleaseManager : BaseBusinessObjectManager<IProductRelease,
            ProductRelease, IProductReleaseSelectDto, IProductReleaseDto>,
                IProductReleaseManager
    {
        private readonly IProductReleaseDao _dao;

        public ProductReleaseManager()
            : this(new ProductReleaseDao(), new ProductReleaseAdaptor(), default, null) { }

        public ProductReleaseManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = default)
            : this(new ProductReleaseDao(dataProxy), new ProductReleaseAdaptor(), managerOptionMode) { }

        public ProductReleaseManager(IUserProxy userProxy = null, IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = default)
            : this(new ProductReleaseDao(dataProxy), new ProductReleaseAdaptor(), managerOptionMode, userProxy) { }

        public ProductReleaseManager(IProductReleaseDao dao,
            ICommonWorkspaceAdaptor<IProductRelease, IProductReleaseSelectDto, IProductReleaseDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = default,
            IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Set after the base constructor has run, as in the file manager, which uses a
            // different value.
            TableId = 40;
        }

        /// <summary>
        /// The id goes to the DAO unchanged, so calling with no argument passes null.
        /// </summary>
        public ICollection<IProductRelease> Select(int? id = null)
        {
            return RunToListAdaptor(
                () => _dao.Select(id)
            );
        }

        public IProductRelease GetReleaseByIxledorVersion(IxledorVersion ixledorVersion)
        {
            // A null version returns null without touching the DAO.
            if (ixledorVersion is null) return null;

            return RunToAdaptor(() =>
                _dao.SelectByVersionNumber(ixledorVersion.Major, ixledorVersion.Minor, ixledorVersion.Fix, ixledorVersion.Build)
            );
        }

        public IProductRelease GetLatestVersion(DramevioApplicationId applicationId)
        {
            // Ordering is by MajorVersion, with ties settled by MinorVersion, so 3.1 wins over 2.9
            // and 3.4 over 3.1; fix and build numbers play no part, and an empty Items gives null.
            return Items
                .OrderByDescending(x => x.MajorVersion)
                .ThenByDescending(y => y.MinorVersion)
                .FirstOrDefault();
        }

        public bool CheckForUpdates(DramevioApplicationId applicationId, IProductVersionInfo currentVersionInfo)
        {
            var productRelease = GetLatestVersion(applicationId);
            // With no release found, no update is reported and currentVersionInfo is not read;
            // otherwise it must not be null.
            if (productRelease is null) return false;

            // Only major and minor count: with a latest release of 2.5, current 1.9 and 2.3 return
            // true, while 2.5 and 3.0 return false.
            if (currentVersionInfo.Major < productRelease.MajorVersion) return true;
            if (currentVersionInfo.Major == productRelease.MajorVersion &&
                currentVersionInfo.Minor < productRelease.MinorVersion) return true;

            return false;
        }

        public void DeleteProductReleasesOlderThan(int productReleaseId)
        {
            // Calls the DAO directly rather than through a Run wrapper; which releases count as
            // older is left to the DAO.
            _dao.DeleteProductReleasesOlderThan(productReleaseId);
        }

        public IProductRelease GetUpgradeVersion()
        {
            return RunToAdaptor(() =>
                _dao.SelectUpgradeVersion()
            );
        }

        protected override IBaseDataValidator<IProductRelease> GetDataValidator()
        {
            return new ProductReleaseValidator(this);
        }

        /// <summary>
        /// Lazy loading is filled by Select with id left null.
        /// </summary>
        protected override void RunLazyLoading()
        {
            Select();
        }
    }
}
