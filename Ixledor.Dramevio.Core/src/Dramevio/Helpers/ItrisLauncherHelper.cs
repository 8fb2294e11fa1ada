/*
 * Gets the launcher MSI installer and writes it to a given path, then starts the installed
 * launcher and ends the program. The installer comes either from the database record for the
 * release matching the current database version or from the release manager's HTTP download.
 * Starting the launcher is skipped when a file named launcher.override exists, checked relative to
 * the current working directory. IsLauncherOverride exposes the same check to callers.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using System;
using System.IO;
using System.Linq;

namespace Ixledor.Dramevio.Helpers
{
    public static class DramevioLauncherHelper
    {
        private const string StandardDramevioLauncherPath = "C:\\Program Files (x86)\\Ixledor Systems Limited\\dramevio 9 Launcher\\dramevio9Launcher.exe";
        private const string OverrideFilename = "launcher.override";
        public static bool IsLauncherOverride => File.Exists(OverrideFilename);
        
        public static bool DownloadMsiFromDatabase(IProductReleaseSuperManager productReleaseSuperManager, string filePath)
        {
            // The release chosen is the first whose version compares equal to
            // CurrentDatabaseVersion. If no release matches, the method returns false without
            // touching filePath.
            IProductRelease productRelease = productReleaseSuperManager.ProductReleaseManager.Items
                .FirstOrDefault(o => o.AsIxledorVersion().CompareTo(productReleaseSuperManager.CurrentDatabaseVersion) == 0);
            if (productRelease == null)
                return false;
            int productReleaseId = productRelease.Id;
            // The installer has to match both the launcher installer file type and the exact file
            // name "dramevio 9 Launcher.msi". If either differs, the method returns false.
            IProductReleaseFile installer = productReleaseSuperManager.ProductReleaseFileManager.SelectInstallers(productReleaseId)
                .FirstOrDefault(o => o.FileType == Common.Lib.Enums.Deployment.DeploymentFileType.dramevio9launcherInstaller 
                                    && o.FileName == "dramevio 9 Launcher.msi");
            
            if(installer == null)
                return false;
            
            // The first listing can come back without file bytes. In that case the installer is
            // fetched again by release id and installer id, and the bytes are copied from the
            // entry with the same Id. FileData can still be null afterwards.
            if (installer.FileData == null)
            {
                var productReleaseFiles = productReleaseSuperManager.ProductReleaseFileManager
                    .SelectInstallers(installer.ProductReleaseId, installer.Id);
                installer.FileData = productReleaseFiles.FirstOrDefault(o => o.Id == installer.Id)?.FileData;
            }
            
            if(installer.FileData != null)
                File.WriteAllBytes(filePath, installer.FileData);
            
            // The result is whether a file exists at filePath afterwards. So a file already there
            // gives true even when no bytes were written.
            return File.Exists(filePath);
        }

        public static bool DownloadMsiFromHttp(IProductReleaseSuperManager productReleaseSuperManager, string filePath)
        {
            return productReleaseSuperManager.DownloadLauncherMsi(filePath);
        }

        public static void StartLauncherAndTerminate(Action terminateMethod, Action<string> displayMessageMethod, string message)
        {
            // With the override file present, nothing is launched and terminateMethod is not
            // called, so the program keeps running.
            if (File.Exists(OverrideFilename))
                return;
            
            string dramevioLauncherPath = GetDramevioLauncherPath();

            if (File.Exists(dramevioLauncherPath))
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = dramevioLauncherPath
                });
            }
            else
            {
                displayMessageMethod.Invoke(message);
            }

            // The program is terminated whether the launcher was started or only the message was
            // shown.
            terminateMethod.Invoke();
        }

        /// <summary>
        /// This always returns the fixed standard install path.
        /// </summary>
        private static string GetDramevioLauncherPath()
        {
            return StandardDramevioLauncherPath;
        }
    }
}
