using System.Collections.Generic;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessLogic
{
    /// <summary>
    /// This interface is used by the Dramevio bootstrappers.
    /// This contains the definition of the methods available to the self hosted application, including the Outlook and Word add-ins.
    /// </summary>
    public interface IDramevioBootstrapper
    {
        /// <summary>
        /// Local paths of the main application and the folder it is installed in.
        /// </summary>
        string DramevioApplicationFilePath { get; }
        string DramevioApplicationFolderPath { get; }
        void InitiateApplication(IApplicationExecutable applicationExecutable);
        bool IsUpdateRequired();
        /// <summary>
        /// Downloads the files for one launch configuration type. altTargetFolderPath redirects
        /// where they are saved; when null, the default folder is used.
        /// </summary>
        IDeploymentResult DownloadByDeploymentFileType(DeploymentFileType deploymentFileType, string altTargetFolderPath = null);
        bool DownloadDramevio();
        void LaunchDramevio();
        void LaunchApplication(string executableFileName);
        IApplicationExecutable GetOutlookAddIn();
        IApplicationExecutable GetWordAddIn();
        ICollection<IApplicationExecutable> GetApplicationExecutables();
        string GetApplicationFilePath(string executableFileName);
        /// <summary>
        /// Fetches only the dependencies named in the given launch configuration.
        /// altTargetFolderPath works as in DownloadByDeploymentFileType.
        /// </summary>
        bool DownloadApplicationExecutableDependencies(string launchConfigurationFileName, string altTargetFolderPath = null);
    }
}
