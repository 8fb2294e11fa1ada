/*
 * Shared base for bootstrappers that compare the installed application's assembly version with the
 * version stored in global settings, unpack release files into the application folder and start
 * the main application or its management executables. Installed version and release metadata are
 * read lazily: the application assembly's version is cached once the file exists, and the release
 * description is parsed from index.json in the application folder on first use and then kept. The
 * download entry points are virtual; the base versions only send a progress message and return a
 * fixed result. Progress text always goes to the log, and also to the mediator service when one
 * was supplied.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Ixledor.Common.BusinessObjects;
using static Ixledor.Common.BusinessObjects.StaticUserProxy;
using Ixledor.Common.Deployment.BusinessObjects;
using Ixledor.Common.Deployment.Helpers;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Assembly;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Bootstrapper.BusinessObjects;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Mediator;

namespace Ixledor.Dramevio.Bootstrapper.BusinessLogic
{
    public abstract class BaseDramevioBootstrapper : IDramevioBootstrapper
    {
        /// <summary>
        /// Cached after the first successful read; while the application file is absent it stays
        /// null, so each later access checks the file again.
        /// </summary>
        private IxledorVersion _currentDramevioVersion;
        /// <summary>
        /// Filled from index.json on the first access to CurrentRelease and kept for the object's
        /// lifetime, so later changes to the file are not seen by this instance.
        /// </summary>
        private Release _currentRelease;
        /// <summary>
        /// May be null; SendApplicationStartUpMessage then only logs.
        /// </summary>
        private readonly IDramevioMediatorMessageService _dramevioMediatorMessageService;
        
        protected BaseDramevioBootstrapper(IGlobalSettingManager globalSettingManager, IApplicationDataManager applicationDataManager, IDramevioMediatorMessageService mediatorMessageService)
        {
            GlobalSettingManager = globalSettingManager;
            ApplicationDataManager = applicationDataManager;
            _dramevioMediatorMessageService = mediatorMessageService;
        }
        
        protected IGlobalSettingManager GlobalSettingManager { get; }
        protected IApplicationDataManager ApplicationDataManager { get; }
        /// <summary>
        /// Not cached: the stored setting is parsed again every time this is read.
        /// </summary>
        protected IxledorVersion CurrentDatabaseVersion => IxledorVersion.Parse(GlobalSettingManager.DramevioVersionNumber, false);

        protected IxledorVersion CurrentDramevioVersion
        {
            get
            {
                if (_currentDramevioVersion != null)
                {
                    return _currentDramevioVersion;
                }

                // A missing application file returns null without caching anything, so
                // HasExistingDramevioVersion stays false until the file appears.
                if (!File.Exists(ApplicationDataManager.DramevioApplicationFilePath))
                {
                    return null;
                }

                _currentDramevioVersion = AssemblyInfo.GetIxledorVersionForAssembly(ApplicationDataManager.DramevioApplicationFilePath);

                return _currentDramevioVersion;
            }
        }

        protected bool HasExistingDramevioVersion => CurrentDramevioVersion != null;
        public string DramevioApplicationFilePath => ApplicationDataManager.DramevioApplicationFilePath;
        public string DramevioApplicationFolderPath => ApplicationDataManager.DramevioApplicationFolderPath;
        /// <summary>
        /// Callers in this class check that index.json exists before reading this property.
        /// </summary>
        protected Release CurrentRelease => _currentRelease ?? (_currentRelease = GetReleaseFromReleaseIndexFile());

        protected string GetLaunchConfigurationFilePath(string launchConfigurationFile)
        {
            return Path.Combine(ApplicationDataManager.DramevioApplicationFolderPath, launchConfigurationFile);
        }

        public string GetApplicationFilePath(string executableFileName)
        {
            return Path.Combine(ApplicationDataManager.DramevioApplicationFolderPath, executableFileName);
        }

        /// <summary>
        /// The base overload does nothing and reports success; InitiateApplication calls it when an
        /// executable is flagged for update.
        /// </summary>
        public virtual bool DownloadApplicationExecutableDependencies(string launchConfigurationFileName, string altTargetFolderPath = null)
        {
            return true;
        }

        /// <summary>
        /// The short-circuit means IsGreaterThan is only reached when an installed version exists.
        /// Example: nothing installed gives true; installed 1.2.0 with database 1.3.0 gives true;
        /// equal versions give false.
        /// </summary>
        public bool IsUpdateRequired()
        {
            var dramevioDatabaseVersion = CurrentDatabaseVersion;

            return !HasExistingDramevioVersion || dramevioDatabaseVersion.IsGreaterThan(CurrentDramevioVersion);
        }

        /// <summary>
        /// The base version announces the download and reports failure with no executable name.
        /// </summary>
        public virtual IDeploymentResult DownloadByDeploymentFileType(DeploymentFileType deploymentFileType, string altTargetFolderPath = null)
        {
            SendApplicationStartUpMessage($"Downloading Update ({deploymentFileType})");

            return new DeploymentResult { Success = false };
        }

        public virtual bool DownloadDramevio()
        {
            SendApplicationStartUpMessage("Downloading Update");

            return true;
        }

        /// <summary>
        /// When given, the alternative folder replaces the application folder as the place to look
        /// for the configuration file, whose bytes are decoded as UTF-8 JSON holding a list of
        /// dependencies.
        /// </summary>
        protected IEnumerable<ApplicationItemFileDependency> GetApplicationFileDependenciesFromConfigurationFile(string configurationFileName, string altTargetFolderPath = null)
        {
            string filePath;

            if (altTargetFolderPath != null)
            {
                filePath = Path.Combine(altTargetFolderPath, configurationFileName);
            }
            else
            {
                filePath = Path.Combine(ApplicationDataManager.DramevioApplicationFolderPath, configurationFileName);
            }

            return DeserialiseApplicationFileDependenciesFromConfigurationFile(FileIoHelper.GetBytesFromFile(filePath));
        }

        protected static IEnumerable<ApplicationItemFileDependency> DeserialiseApplicationFileDependenciesFromConfigurationFile(byte[] configurationFileContent)
        {
            return JsonConvertHelper.Deserialise<IList<ApplicationItemFileDependency>>(Encoding.UTF8.GetString(configurationFileContent), false);
        }

        /// <summary>
        /// Each file's data is decompressed and written under its own name to the target folder,
        /// replacing any file already there. Zip archives are then extracted into the application
        /// folder, even when an alternative folder was given, and the written archive is deleted so
        /// only its contents remain.
        /// </summary>
        protected void SaveProductReleaseFiles(IEnumerable<IProductReleaseFile> productReleaseFiles, string altTargetFolderPath = null)
        {
            foreach (var productReleaseFile in productReleaseFiles)
            {
                SendApplicationStartUpMessage($"Decompressing {productReleaseFile.FileName}");

                string destPath;
                
                if (altTargetFolderPath == null)
                {
                    destPath = Path.Combine(ApplicationDataManager.DramevioApplicationFolderPath, productReleaseFile.FileName);
                }
                else
                {
                    destPath = Path.Combine(altTargetFolderPath, productReleaseFile.FileName);
                }

                File.WriteAllBytes(destPath, BinaryDataHelper.Decompress(productReleaseFile.FileData));

                // The suffix check is case-sensitive, so a name ending in .ZIP is written but not
                // extracted.
                if (productReleaseFile.FileName.EndsWith(".zip"))
                {
                    SendApplicationStartUpMessage($"Extracting {productReleaseFile.FileName}");

                    ZipCompressionHelper.Extract(destPath, ApplicationDataManager.DramevioApplicationFolderPath, true);

                    SendApplicationStartUpMessage($"Deleting {productReleaseFile.FileName}");
                    File.Delete(destPath);
                }
            }
        }

        /// <summary>
        /// Returns true when the file is absent, when its assembly version cannot be read, or when
        /// the required version is greater than the installed one. A required version that fails to
        /// parse is logged and rethrown instead of counting as missing. Example: required 2.0.1
        /// against installed 2.0.0 gives true.
        /// </summary>
        protected bool IsFileMissingOrOldVersion(ApplicationItemFileDependency applicationItemFileDependency)
        {
            var destPath = Path.Combine(ApplicationDataManager.DramevioApplicationFolderPath, applicationItemFileDependency.FileName);

            if (!File.Exists(destPath))
            {
                return true;
            }

            IxledorVersion actualVersion;

            try
            {
                actualVersion = IxledorVersion.Parse(AssemblyInfo.GetAssemblyNameVersion(destPath), true);
            }
            catch (Exception)
            {
                return true;
            }

            try
            {
                return IxledorVersion.Parse(applicationItemFileDependency.Version, true).IsGreaterThan(actualVersion);
            }
            catch (Exception e)
            {
                Log.Error($"failed to the check version of the following file: {destPath}");
                Log.Exception(e);
                throw;
            }
        }

        /// <summary>
        /// Reads the dependency list, lets the first function choose the entries that need
        /// fetching, and only if it chooses any, calls the second function to get their release
        /// files and saves them to the application folder. Every path that does not throw returns
        /// true.
        /// </summary>
        protected bool DownloadApplicationExecutableDependencies<TDependency>(string launchConfigurationFileName, 
            Func<IList<ApplicationItemFileDependency>, IList<TDependency>> missingDependenciesFunction, 
            Func<IList<TDependency>, IEnumerable<IProductReleaseFile>> getDependenciesFunction, string altTargetFolderPath = null)
        {
            var configurationFileDependencies = GetApplicationFileDependenciesFromConfigurationFile(launchConfigurationFileName, altTargetFolderPath).ToList();

            var missingDependencies = missingDependenciesFunction.Invoke(configurationFileDependencies);

            // A null or empty selection skips both the download and the save.
            if(missingDependencies.IsNullOrEmpty())
            {
                return true;
            }

            SendApplicationStartUpMessage("Downloading missing dependencies...");

            var productReleaseFiles = getDependenciesFunction.Invoke(missingDependencies);

            SendApplicationStartUpMessage("Download completed.");

            SaveProductReleaseFiles(productReleaseFiles);

            return true;
        }

        protected void SendApplicationStartUpMessage(string message)
        {
            Log.Info(message);
            _dramevioMediatorMessageService?.SendApplicationStartupMessage(this, message);
        }

        /// <summary>
        /// Dependencies are fetched only when the executable is flagged for update; the launch is
        /// attempted either way.
        /// </summary>
        public void InitiateApplication(IApplicationExecutable applicationExecutable)
        {
            if (applicationExecutable.IsUpdateRequired)
            {
                DownloadApplicationExecutableDependencies(applicationExecutable.DependenciesFileName);
            }

            LaunchApplication(applicationExecutable.ExecutableFileName);
        }

        /// <summary>
        /// Starts the main application in its own folder, passing the login credentials encoded by
        /// Credential.CredentialAsBase64 together with the target path as the command-line
        /// arguments.
        /// </summary>
        public void LaunchDramevio()
        {
            Process.Start(new ProcessStartInfo(DramevioApplicationFilePath)
                          {
                              Arguments = Credential.CredentialAsBase64(UserProxy.LoginCredentials, DramevioApplicationFilePath),
                              WorkingDirectory = DramevioApplicationFolderPath
                          });
        }

        public void LaunchApplication(string executableFileName)
        {
            var filePath = Path.Combine(DramevioApplicationFolderPath, executableFileName);

            // A missing executable makes the method return without starting anything and without
            // reporting it.
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return;
            }

            Process.Start(new ProcessStartInfo(filePath)
                          {
                              Arguments = Credential.CredentialAsBase64(UserProxy.LoginCredentials, filePath),
                              WorkingDirectory = DramevioApplicationFolderPath
                          });
        }

        public IApplicationExecutable GetOutlookAddIn()
        {
            return GetVstoAddInByType(VstoAddinType.OutlookAddin);
        }

        public IApplicationExecutable GetWordAddIn()
        {
            return GetVstoAddInByType(VstoAddinType.WordAddin);
        }
        
        /// <summary>
        /// Without index.json a single fixed Management Utility entry is returned with no update
        /// flag. Otherwise each release application of type ManagementExecutable is listed, flagged
        /// for update when the database version is greater than the version of its file in the
        /// application folder.
        /// </summary>
        public ICollection<IApplicationExecutable> GetApplicationExecutables()
        {
            ICollection<IApplicationExecutable> executables = new List<IApplicationExecutable>();

            if(!File.Exists(GetReleaseIndexFile()))
            {
                executables.Add(new ApplicationExecutable
                {
                    DisplayName = "Management Utility (Debug)", 
                    DependenciesFileName = null,
                    IsUpdateRequired = false,
                    ExecutableFileName = "DramevioManagementUtility.exe"
                });
            }
            else
            {
                foreach(var applicationItem in CurrentRelease.Applications)
                {
                    if(applicationItem.DeploymentFileType != DeploymentFileType.ManagementExecutable)
                    {
                        continue;
                    }

                    executables.Add(new ApplicationExecutable
                    {
                        DisplayName = applicationItem.DisplayName,
                        DependenciesFileName = applicationItem.DependenciesFileName,
                        ExecutableFileName = applicationItem.FileName,
                        IsUpdateRequired = CurrentDatabaseVersion.IsGreaterThan(GetCurrentIxledorVersion(Path.Combine(ApplicationDataManager.DramevioApplicationFolderPath, applicationItem.FileName)))
                    });
                }
            }

            return executables;
        }

        /// <summary>
        /// An add-in type outside the two cases leaves InvalidMissingNull as the search key.
        /// Returns null when index.json is absent or no release application has the mapped type;
        /// otherwise the update flag is worked out as in GetApplicationExecutables.
        /// </summary>
        private IApplicationExecutable GetVstoAddInByType(VstoAddinType vstoAddinType)
        {
            var deploymentFileType = DeploymentFileType.InvalidMissingNull;

            switch (vstoAddinType)
            {
                case VstoAddinType.OutlookAddin:
                    deploymentFileType = DeploymentFileType.OutlookAddInManifestBootstrapper;
                    break;
                case VstoAddinType.WordAddin:
                    deploymentFileType = DeploymentFileType.WordAddInManifestBootstrapper;
                    break;
            }

            if (!File.Exists(GetReleaseIndexFile()))
            {
                return null;
            }

            var app = CurrentRelease.Applications.FirstOrDefault(o => o.DeploymentFileType == deploymentFileType);

            if(app == null)
            {
                return null;
            }

            return new ApplicationExecutable
            {
                DisplayName = app.DisplayName,
                DependenciesFileName = app.DependenciesFileName,
                ExecutableFileName = app.FileName,
                IsUpdateRequired = CurrentDatabaseVersion.IsGreaterThan(GetCurrentIxledorVersion(Path.Combine(ApplicationDataManager.DramevioApplicationFolderPath, app.FileName)))
            };
        }

        /// <summary>
        /// Only builds and logs the path of index.json in the application folder; whether the file
        /// exists is left to the caller.
        /// </summary>
        private string GetReleaseIndexFile()
        {
            var releaseFilePath = Path.Combine(ApplicationDataManager.DramevioApplicationFolderPath, "index.json");
            Log.Info($"GetReleaseFromReleaseIndexFile path: {releaseFilePath}");
            return releaseFilePath;
        }

        private Release GetReleaseFromReleaseIndexFile()
        {
            var releaseFilePath = GetReleaseIndexFile();
            return JsonConvertHelper.Deserialise<Release>(Encoding.UTF8.GetString(FileIoHelper.GetBytesFromFile(releaseFilePath)), false);
        }
        
        /// <summary>
        /// A missing file gives null, which every version is greater than, so it counts as
        /// needing an update.
        /// </summary>
        private static IxledorVersion GetCurrentIxledorVersion(string filePath)
        {
            if (File.Exists(filePath))
            {
                return AssemblyInfo.GetIxledorVersionForAssembly(filePath);
            }
            return null;
        }
    }
}
