/*
 * Downloads the self-hosted client's files for the release that matches the current database
 * version. Each download reads that release's launch configuration files and takes the dependency
 * list from the one it needs. It then builds a list of file names, always including "index.json",
 * fetches those files and saves them together with every launch configuration file. The release is
 * looked up on first use and then cached for the life of the instance. Each override calls its
 * base-class method before doing its own work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Deployment.BusinessObjects;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Mediator;

namespace Ixledor.Dramevio.Bootstrapper.BusinessLogic
{
    public class DramevioSelfHostedBootstrapper : BaseDramevioBootstrapper, IDramevioBootstrapper
    {
        #region Private Fields

        /// <summary>
        /// Holds the release resolved by CurrentProductRelease. It stays null until that property
        /// is first read.
        /// </summary>
        private IProductRelease _currentProductRelease;

        #endregion

        #region Constructor

        public DramevioSelfHostedBootstrapper(IGlobalSettingManager globalSettingManager, IApplicationDataManager applicationDataManager, IProductReleaseSuperManager productReleaseSuperManager, IDramevioMediatorMessageService mediatorMessageService)
            : base(globalSettingManager, applicationDataManager, mediatorMessageService)
        {
            ProductReleaseSuperManager = productReleaseSuperManager;
        }

        #endregion

        #region Private Properties

        private IProductReleaseSuperManager ProductReleaseSuperManager { get; }

        /// <summary>
        /// Looks up the release for CurrentDatabaseVersion and caches it. A null result is not
        /// cached, so the next read queries the store again.
        /// </summary>
        private IProductRelease CurrentProductRelease => _currentProductRelease ?? (_currentProductRelease = ProductReleaseSuperManager.ProductReleaseManager.GetReleaseByIxledorVersion(CurrentDatabaseVersion));

        #endregion

        #region Overrides of BaseDramevioBootstrapper

        public override IDeploymentResult DownloadByDeploymentFileType(DeploymentFileType deploymentFileType, string altTargetFolderPath = null)
        {
            // The base call supplies the result object that the rest of this method fills in.
            var result = base.DownloadByDeploymentFileType(deploymentFileType);

            var launchConfigurationFiles = ProductReleaseSuperManager.ProductReleaseFileManager.SelectLaunchConfigurationFiles(CurrentProductRelease.Id);
            // Only the first launch configuration file whose type equals the requested type is
            // used. If none matches, the ApplicationException below is thrown.
            var launchConfigFile = launchConfigurationFiles.FirstOrDefault(p => p.FileType == deploymentFileType);
            if (launchConfigFile == null)
            {
                throw new ApplicationException($"Unable to download Dramevio files. The launch configuration file is not present for release {CurrentProductRelease.AsIxledorVersion()}");
            }

            var appFileDependencies = DeserialiseApplicationFileDependenciesFromConfigurationFile(launchConfigFile.FileData).ToList();
            // Takes the first dependency whose name ends in ".exe". The check is case-sensitive,
            // so "App.EXE" would not match, and the name is null when nothing matches.
            result.ApplicationExeName = appFileDependencies.FirstOrDefault(o => o.FileName.EndsWith(".exe"))?.FileName;
            IList<string> fileNames = new List<string>();
            fileNames.AddRange(appFileDependencies.Select(x => x.FileName));
            fileNames.Add("index.json");
            // The launch configuration files are appended after this fetch, so all of them are
            // saved, not only the one that was matched.
            var releaseFiles = ProductReleaseSuperManager.ProductReleaseFileManager.SelectByFileNameList(CurrentProductRelease.Id, true, fileNames);
            releaseFiles.AddRange(launchConfigurationFiles);

            SaveProductReleaseFiles(releaseFiles, altTargetFolderPath);
            // Success is set only after saving returns; any exception thrown earlier propagates to
            // the caller instead.
            result.Success = true;
            return result;
        }

        public override bool DownloadDramevio()
        {
            // The base method's return value is ignored. This method returns true unless an
            // exception is thrown.
            base.DownloadDramevio();

            var launchConfigurationFiles = ProductReleaseSuperManager.ProductReleaseFileManager.SelectLaunchConfigurationFiles(CurrentProductRelease.Id);
            // Always uses the application launch configuration, whatever the other download method
            // was asked for.
            var launchConfigFile = launchConfigurationFiles.FirstOrDefault(p => p.FileType == DeploymentFileType.ApplicationLaunchConfiguration);
            if (launchConfigFile == null)
            {
                throw new ApplicationException($"Unable to download Dramevio files. The launch configuration file is not present for release {CurrentProductRelease.AsIxledorVersion()}");
            }

            var appFileDependencies = DeserialiseApplicationFileDependenciesFromConfigurationFile(launchConfigFile.FileData).ToList();
            IList<string> fileNames = new List<string>();
            fileNames.AddRange(appFileDependencies.Select(x => x.FileName));

            // Third-party component names are added so that those files come back in the same
            // name-list fetch.
            var thirdPartyComponents = ProductReleaseSuperManager.ProductReleaseFileManager.SelectThirdPartyComponents(CurrentProductRelease.Id);
            fileNames.AddRange(thirdPartyComponents.Select(x => x.FileName));
            fileNames.Add("index.json");

            var releaseFiles = ProductReleaseSuperManager.ProductReleaseFileManager.SelectByFileNameList(CurrentProductRelease.Id, true, fileNames);
            releaseFiles.AddRange(launchConfigurationFiles);

            SaveProductReleaseFiles(releaseFiles, null);
            return true;
        }

        public override bool DownloadApplicationExecutableDependencies(string launchConfigurationFileName, string altTargetFolderPath = null)
        {
            // Passes two callbacks to the base method. The first keeps only the dependencies that
            // are missing or older locally and returns their names. The second fetches those names
            // from the current release. As a result, up-to-date files are not downloaded again.
            return base.DownloadApplicationExecutableDependencies(launchConfigurationFileName, list => list.Where(dependency => IsFileMissingOrOldVersion(dependency)).Select(dependency => dependency.FileName).ToList(),
               list => ProductReleaseSuperManager.ProductReleaseFileManager.SelectByFileNameList(CurrentProductRelease.Id, true, list), altTargetFolderPath);
        }

        #endregion
    }
}
