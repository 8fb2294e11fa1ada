/*
 * Downloads Dramevio releases and launch dependencies over HTTP for hosted customers, using the
 * customer status read from the API for the download URL, major version and batch number. The API
 * client and the download manager are created lazily on first use and then reused for the life of
 * the instance. The download manager is built from the status, so the API must have connected at
 * least once before it is first touched. DownloadDramevio validates the status, checks that the
 * server is reachable, then downloads and saves the release; download failures become startup
 * messages and a false result.
 */
using System;
using System.Linq;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Deployment.BusinessObjects;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.Bootstrapper.BusinessLogic;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessObjects;
using Ixledor.Dramevio.BusinessLogic.IxledorApi.v1;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Utilities.BusinessLogic;
using Ixledor.Dramevio.Mediator;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic;

namespace Ixledor.Dramevio.Bootstrapper.BusinessLogic
{
    /// <summary>
    /// Downloads releases over the internet, gated by the customer's support status reported by the
    /// API.
    /// </summary>
    public class DramevioHostedBootstrapper : BaseDramevioBootstrapper, IDramevioBootstrapper
    {   
        private readonly IIxledorHttpClientWrapper _httpClient;
        /// <summary>
        /// Last customer status read while connected; it stays null until the API first reports
        /// one.
        /// </summary>
        private ICustomerStatus _releaseDownload;
        private IIxledorApiClientManager _ixledorApiClientManager;
        private ProductReleaseDownloadManager _productReleaseDownloadManager;
        
        public DramevioHostedBootstrapper(IIxledorHttpClientWrapper httpClient, IGlobalSettingManager globalSettingManager, IApplicationDataManager applicationDataManager, IDramevioMediatorMessageService mediatorMessageService) : base(globalSettingManager,
            applicationDataManager, mediatorMessageService)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Refreshed whenever the API is connected; otherwise the last status read is returned,
        /// which is null if none was ever read.
        /// </summary>
        private ICustomerStatus ReleaseDownloadStatus
        {
            get
            {
                // Every read of ReleaseDownloadStatus goes back to the API while connected, so
                // repeated reads in one method each fetch the current status again.
                if (IxledorApiClientManager.IsConnected)
                {
                    _releaseDownload = IxledorApiClientManager.CurrentCustomerStatus;
                }
                
                return _releaseDownload;
            }
        }

        /// <summary>
        /// Created and connected on first use; a failed connection is kept, and later callers check
        /// IsConnected.
        /// </summary>
        private IIxledorApiClientManager IxledorApiClientManager
        {
            get
            {
                if (_ixledorApiClientManager != null)
                {
                    return _ixledorApiClientManager;
                }

                // The result of Connect is not checked here; ValidateReleaseDownloadStatus later
                // turns a failed connection into an exception.
                _ixledorApiClientManager = new IxledorApiClientManager(_httpClient, GlobalSettingManager);
                
                _ixledorApiClientManager.Connect();

                return _ixledorApiClientManager;
            }
        }

        private ProductReleaseDownloadManager ProductReleaseDownloadManager
        {
            get
            {
                if (_productReleaseDownloadManager != null)
                {
                    return _productReleaseDownloadManager;
                }

                // Built once from the status at first use, so a later change of download URL or
                // major version is not picked up by this instance.
                _productReleaseDownloadManager = new ProductReleaseDownloadManager(_httpClient, ReleaseDownloadStatus.BaseDownloadUrl, ReleaseDownloadStatus.MajorVersionNumber);
                
                // Subscribed only once, because the manager is built only once, so each download
                // progress message is forwarded to the startup messages a single time.
                _productReleaseDownloadManager.OnFileDownload += ProductReleaseDownloadManagerFileDownloaded;

                return _productReleaseDownloadManager;
            }
        }

        public override IDeploymentResult DownloadByDeploymentFileType(DeploymentFileType deploymentFileType, string altTargetFolderPath = null)
        {
            // Hosted clients cannot use the per-file-type download, so calls such as the service
            // updater bootstrap fail here with an exception.
            throw new Exception("DownloadByDeploymentFileType not currently implemented for Hosted clients");
        }

        public override bool DownloadDramevio()
        {
            // The base call only sends the generic "Downloading Update" message, and its result is
            // ignored.
            base.DownloadDramevio();

            // just validates the current status, of throws an exception if its not ok
            ValidateReleaseDownloadStatus();

            // Checked before downloading so an unreachable server gives a clear message instead of
            // an exception.
            if (!ProductReleaseDownloadManager.IsDownloadServerAvailable())
            {
                SendApplicationStartUpMessage($"Unable to download the update. {ProductReleaseDownloadManager.BaseUrl} is currently unavailable / unreachable.");
                return false;
            }

            // Validation runs before this try block, so a connection or status failure throws to
            // the caller rather than returning false.
            try
            {
                SendApplicationStartUpMessage($"Downloading Dramevio from {ProductReleaseDownloadManager.BaseUrl}. Updating to version: {CurrentDatabaseVersion} batch: {ReleaseDownloadStatus.BatchNumber}");

                // The target version is the database version, so the client is brought up to
                // whatever the database expects.
                var productReleaseDownload = ProductReleaseDownloadManager.DownloadApplicationRelease(CurrentDatabaseVersion,
                    ReleaseDownloadStatus.BatchNumber, DeploymentFileType.DramevioApplicationDirectory, true);

                // Files are saved to the application folder, and any zip among them is extracted
                // there and deleted.
                SaveProductReleaseFiles(productReleaseDownload.Value);

                return true;
            }
            catch (ArgumentException e)
            {
                // Argument errors only show their message; other errors are also logged with full
                // exception details.
                SendApplicationStartUpMessage($"Failed to download the Dramevio update. {e.Message}");
            }
            catch (Exception e)
            {
                Log.Exception(e);
                SendApplicationStartUpMessage($"Failed to download the Dramevio update. The following error occurred: {e.Message}");
            }

            return false;
        }

        public override bool DownloadApplicationExecutableDependencies(string launchConfigurationFileName, string altTargetFolderPath = null)
        {
            // Only files that are absent or older than the configured version are requested. The
            // alternative folder changes only where the configuration file is read, while
            // downloaded files still go to the application folder.
            return base.DownloadApplicationExecutableDependencies(launchConfigurationFileName, altTargetFolderPath: altTargetFolderPath, missingDependenciesFunction: o => o.Where(IsFileMissingOrOldVersion).ToList(),
                getDependenciesFunction: o => ProductReleaseDownloadManager.GetProductReleaseFilesForApplicationExecutableLaunchConfigurationFile(CurrentRelease, o));
        }

        private void ValidateReleaseDownloadStatus()
        {
            if (!IxledorApiClientManager.IsConnected)
            {
                // Prefers the client's own last connection error and falls back to a generic
                // message when it has none.
                throw new Exception(IxledorApiClientManager.GetLastConnectionErrorMessage ?? "unable to connect to the ixledor api to validate your release download status");
            }

            // Only a GreenUpToDate customer may download; any other status stops the update with
            // an exception.
            if (ReleaseDownloadStatus.SupportStatus != CustomerSupportStatus.GreenUpToDate)
            {
                throw new Exception($"unable to download files due to customer status being {ReleaseDownloadStatus.SupportStatus}");
            }
        }
        
        private void ProductReleaseDownloadManagerFileDownloaded(string message)
        {
            // Bridges the download manager's event to the startup message channel, so progress is
            // both logged and sent through the mediator.
            SendApplicationStartUpMessage(message);
        }
    }
}
