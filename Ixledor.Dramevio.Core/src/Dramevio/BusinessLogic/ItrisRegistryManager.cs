/*
 * Reads and writes three per-user values in the Windows registry under CurrentUser: the home
 * folder path, the Outlook data folder path and a process id. The home folder getter returns an
 * empty string when the value is absent. Its setter refuses a path that is not an existing
 * directory, and a null path also fails that check and throws.
 */
using Ixledor.Common.Lib.Registry;
using Microsoft.Win32;
using System;
using System.IO;

namespace Ixledor.Dramevio.BusinessLogic
{
    public static class DramevioRegistryManager
    {
        public static string HomeFolder
        {
            get => RegistryManager.GetStringValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Dramevio\\FolderPaths", "Home", string.Empty);

            set
            {
                if (!Directory.Exists(value))
                {
                    throw new Exception($"The path '{value}' being set is invalid!");
                }

                RegistryManager.SetStringValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Dramevio\\FolderPaths", "Home", value);
            }
        }

        public static string OutlookDataFolder
        {
            get => RegistryManager.GetStringValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Dramevio", "OutlookDataFolder");

            set => RegistryManager.SetStringValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Dramevio", "OutlookDataFolder", value);
        }

        public static int DramevioProcessId
        {
            get => RegistryManager.GetIntValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Dramevio\\Processes", "DramevioProcessId");

            set => RegistryManager.SetIntValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Dramevio\\Processes", "DramevioProcessId", value);
        }
    }
}
