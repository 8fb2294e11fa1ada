using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Infrastructure.Assembly;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.BusinessLogic.IxledorApi.v1;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;

namespace Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic
{
    /// <summary>
    /// The releases and release files of the connected database, and the launcher's installer
    /// from the download server.
    /// </summary>
    public class ProductReleaseSuperManager : IProductReleaseSuperManager
    {
        private const string LauncherInstallerFileName = "dramevio 9 Launcher.msi";

        private readonly IIxledorHttpClientWrapper _httpClient;
        private readonly IGlobalSettingManager _globalSettingManager;

        public ProductReleaseSuperManager(IIxledorHttpClientWrapper httpClient, IGlobalSettingManager globalSettingManager)
        {
            _httpClient = httpClient;
            _globalSettingManager = globalSettingManager;
            ProductReleaseManager = new ProductReleaseManager();
            ProductReleaseFileManager = new ProductReleaseFileManager();
        }

        public IProductReleaseManager ProductReleaseManager { get; }

        public IProductReleaseFileManager ProductReleaseFileManager { get; }

        public IxledorVersion CurrentDatabaseVersion => IxledorVersion.Parse(_globalSettingManager.DramevioVersionNumber, false);

        /// <summary>
        /// As for the hosted bootstrapper, only a customer whose support status is up to date may
        /// download; any other status, or no connection to the Ixledor API, downloads nothing.
        /// </summary>
        public bool DownloadLauncherMsi(string filePath)
        {
            var ixledorApiClientManager = new IxledorApiClientManager(_httpClient, _globalSettingManager);
            ixledorApiClientManager.Connect();
            var customerStatus = ixledorApiClientManager.CurrentCustomerStatus;

            if (!ixledorApiClientManager.IsConnected || customerStatus.SupportStatus != CustomerSupportStatus.GreenUpToDate)
            {
                return false;
            }

            var productReleaseDownloadManager = new ProductReleaseDownloadManager(_httpClient, customerStatus.BaseDownloadUrl, customerStatus.MajorVersionNumber);
            var releaseVersion = productReleaseDownloadManager.GetReleaseVersion(CurrentDatabaseVersion, customerStatus.BatchNumber);

            return releaseVersion != null && productReleaseDownloadManager.DownloadSingleFile(releaseVersion, LauncherInstallerFileName, filePath);
        }
    }
}
