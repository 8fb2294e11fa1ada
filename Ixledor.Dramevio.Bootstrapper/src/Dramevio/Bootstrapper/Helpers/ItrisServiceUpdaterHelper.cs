/*
 * Starts a separate updater process for the running application. It makes sure an updater_dir
 * folder exists beside the entry assembly, then uses a self-hosted bootstrapper built from IoC
 * registrations to download the service updater executable into that folder. The updater is
 * launched hidden with the current process id, application name and folder, the requested
 * deployment file type and the current credential. A folder that cannot be created, an
 * unsuccessful download result or a failed process start is logged and gives false; true only
 * means the process was started.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.Bootstrapper.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Mediator;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic;

namespace Ixledor.Dramevio.Bootstrapper.Helpers
{
    public static class DramevioServiceUpdaterHelper
    {
        private const string UpdaterFolder = "updater_dir";
        private const string ProcessIdArg = "--processId";
        private const string ApplicationNameArg = "--applicationName";
        private const string ApplicationPathArg = "--applicationPath";
        private const string DeploymentFileTypeArg = "--deploymentFileType";
        private const string CredentialArg = "--credential";
        /// <summary>
        /// Folder of the entry assembly; both the updater folder and the --applicationPath argument
        /// are based on it.
        /// </summary>
        private static string ApplicationPath => Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly()?.Location);
        /// <summary>
        /// File name of the current process's main module, passed to the updater as
        /// --applicationName.
        /// </summary>
        private static string ApplicationName => Path.GetFileName(Process.GetCurrentProcess().MainModule?.FileName);

        private static string UpdaterPath => Path.Combine(ApplicationPath, UpdaterFolder);
        private static int CurrentProcessId => Process.GetCurrentProcess().Id;
        private static ICredential CurrentCredential => IoC.Resolve<ICredential>();

        public static bool UpdateMe(DeploymentFileType deploymentFileType)
        {
            if (!PrepareUpdaterFolder())
            {
                return false;
            }

            // A self-hosted bootstrapper is used here whatever the hosting environment setting
            // says, unlike DramevioBootstrapperSelector.
            var dramevioBootstrapper = new DramevioSelfHostedBootstrapper(IoC.Resolve<IGlobalSettingManager>(), IoC.Resolve<IApplicationDataManager>(),
                new ProductReleaseSuperManager(IoC.Resolve<IIxledorHttpClientWrapper>(), IoC.Resolve<IGlobalSettingManager>()), IoC.Resolve<IDramevioMediatorMessageService>());

            Log.Info("Bootstrapping service updater...");

            // The updater itself is what gets downloaded, into updater_dir; the deploymentFileType
            // parameter is only forwarded on the command line.
            var result = dramevioBootstrapper.DownloadByDeploymentFileType(DeploymentFileType.ServiceUpdaterExecutable, UpdaterPath);

            if (!result.Success)
            {
                Log.Error("Failed to bootstrap service updater!");
                return false;
            }

            // The executable name comes from the download result, so a successful result must
            // carry it.
            var updaterApp = Path.Combine(UpdaterPath, result.ApplicationExeName);

            // The name and path values are quoted so that spaces survive; the credential is
            // appended last, which the masking in the log line below depends on.
            var arguments = $"{ProcessIdArg} {CurrentProcessId} " +
                            $"{ApplicationNameArg} \"{ApplicationName}\" {ApplicationPathArg} \"{ApplicationPath}\" " +
                            $"{DeploymentFileTypeArg} {deploymentFileType} " +
                            $"{CredentialArg} {Credential.CredentialAsBase64(CurrentCredential, updaterApp)}";

            var startInfo = new ProcessStartInfo
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                FileName = updaterApp,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = arguments
            };

            // Everything from the last --credential onward is cut and replaced by the argument
            // name and three asterisks, so the encoded credential is not written to the log.
            // Example: "--processId 42 ... --credential abc" is logged as "--processId 42 ...
            // --credential ***".
            Log.Info($"About to launch {startInfo.FileName} with the following arguments {arguments.Substring(0, arguments.LastIndexOf(CredentialArg, StringComparison.Ordinal))}{CredentialArg} ***");

            try
            {
                // The updater is started and not waited on; UpdateMe returns as soon as the launch
                // call completes.
                Process.Start(startInfo);
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return false;
            }
            
            Log.Info("The service updater appears to have been started.");

            return true;
        }

        /// <summary>
        /// An existing folder is reused as it is; otherwise creation is attempted, and any
        /// exception is logged and reported as false.
        /// </summary>
        private static bool PrepareUpdaterFolder()
        {
            if(Directory.Exists(UpdaterPath))
            {
                return true;
            }

            try
            {
                return Directory.CreateDirectory(UpdaterPath).Exists;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return false;
            }
        }
    }
}
