/*
 * Serves product release file records: each query builds a DAO Select call with named flags
 * (launch configuration files, dacpac, third-party components, installer, or a file name list) and
 * hands it as a lambda to RunToListAdaptor, inherited from BaseBusinessObjectManager. Every
 * constructor chains into the DAO-taking overload, which gives the DAO, adaptor, option mode and
 * user proxy to the base and also keeps the DAO in _dao for these queries. Validation is supplied
 * to the base through the GetDataValidator override.
 */
using System;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.Adaptors;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.ProductReleaseManagement.Validators;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic
{
    public class ProductReleaseFileManager : BaseBusinessObjectManager<IProductReleaseFile,
            ProductReleaseFile, IProductReleaseFileSelectDto, IProductReleaseFileDto>,
                IProductReleaseFileManager
    {
        /// <summary>
        /// The same DAO object that is given to the base, kept with its specific interface type so
        /// the Select overload with category flags can be called.
        /// </summary>
        private readonly IProductReleaseFileDao _dao;

        /// <summary>
        /// Builds a DAO with no data proxy argument and a fresh adaptor, and passes a default
        /// option mode and a null user proxy.
        /// </summary>
        public ProductReleaseFileManager()
            : this(new ProductReleaseFileDao(), new ProductReleaseFileAdaptor(), default, null) { }

        /// <summary>
        /// Builds its own DAO on the given data proxy and a fresh adaptor; the user proxy falls to
        /// its null default in the chained constructor.
        /// </summary>
        public ProductReleaseFileManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = default)
            : this(new ProductReleaseFileDao(dataProxy), new ProductReleaseFileAdaptor(), managerOptionMode) { }

        public ProductReleaseFileManager(IUserProxy userProxy = null, IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = default)
            : this(new ProductReleaseFileDao(dataProxy), new ProductReleaseFileAdaptor(), managerOptionMode, userProxy) { }

        public ProductReleaseFileManager(IProductReleaseFileDao dao,
            ICommonWorkspaceAdaptor<IProductReleaseFile, IProductReleaseFileSelectDto, IProductReleaseFileDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = default,
            IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Assigned in the body, after the base constructor has run, so the base constructor
            // does not see this value.
            TableId = 44;
        }

        public ICollection<IProductReleaseFile> Select(int productReleaseId, bool includeData)
        {
            // Among the shown queries, only this method and SelectByFileNameList set
            // loadProductReleaseFiles; the category queries set their own flag instead.
            return RunToListAdaptor(
                () => _dao.Select(
                    productReleaseId: productReleaseId,
                    includeData: includeData,
                    loadProductReleaseFiles: true
                )
            );
        }

        public ICollection<IProductReleaseFile> SelectLaunchConfigurationFiles(int productReleaseId)
        {
            // includeData is fixed to true here, so the caller cannot ask for metadata only.
            return RunToListAdaptor(
                () => _dao.Select(
                    productReleaseId: productReleaseId,
                    includeData: true,
                    launchConfigurationFiles: true
                )
            );
        }

        public ICollection<IProductReleaseFile> SelectDacpacs(int productReleaseId)
        {
            // Like SelectLaunchConfigurationFiles, this always requests data and filters only by
            // the dacpac flag.
            return RunToListAdaptor(
                () => _dao.Select(
                    productReleaseId: productReleaseId,
                    includeData: true,
                    dacpac: true
                )
            );
        }

        public ICollection<IProductReleaseFile> SelectThirdPartyComponents(int productReleaseId, bool includeData)
        {
            return RunToListAdaptor(
                () => _dao.Select(
                    productReleaseId: productReleaseId,
                    includeData: includeData,
                    thirdPartyComponents: true
                )
            );
        }

        /// <summary>
        /// The data is loaded only when one file is asked for: with productReleaseFileId null,
        /// includeData is false and all installers are listed; with a value such as 7, includeData
        /// is true and the id filter is passed along.
        /// </summary>
        public ICollection<IProductReleaseFile> SelectInstallers(int productReleaseId, int? productReleaseFileId = null)
        {
            return RunToListAdaptor(
                () => _dao.Select(
                    productReleaseFileId: productReleaseFileId,
                    productReleaseId: productReleaseId,
                    includeData: productReleaseFileId.HasValue,
                    installer: true
                )
            );
        }

        public ICollection<IProductReleaseFile> SelectByFileNameList(int productReleaseId, bool includeData, ICollection<string> fileNameList)
        {
            // A null or empty list returns a new empty list without calling the DAO at all.
            if (fileNameList.IsNullOrEmpty())
            {
                return new List<IProductReleaseFile>();
            }

            // The names reach the DAO as one string joined by "|": for example {"a.dll", "b.exe"}
            // becomes "a.dll|b.exe".
            return RunToListAdaptor(
                () => _dao.Select(
                    productReleaseId: productReleaseId,
                    includeData: includeData,
                    loadProductReleaseFiles: true,
                    fileNameList: String.Join("|", fileNameList)
                )
            );
        }

        /// <summary>
        /// Overrides the base hook; each call returns a new validator bound to this manager
        /// instance.
        /// </summary>
        protected override IBaseDataValidator<IProductReleaseFile> GetDataValidator()
        {
            return new ProductReleaseFileValidator(this);
        }
    }
}
