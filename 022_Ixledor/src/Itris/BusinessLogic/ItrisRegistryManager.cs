using Ixledor.Common.Lib.Registry;
using Microsoft.Win32;
using System;
using System.IO;

namespace Ixledor.Itris.BusinessLogic
{
    public static class ItrisRegistryManager
    {
        /// <summary>
        /// The getter returns an empty string when the value is missing. The setter refuses any
        /// path that is not an existing directory before writing it to the registry.
        /// </summary>
        public static string HomeFolder
        {
            get => RegistryManager.GetStringValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Itris\\FolderPaths", "Home", string.Empty);

            set
            {
                if (!Directory.Exists(value))
                {
                    throw new Exception($"The path '{value}' being set is invalid!");
                }

                RegistryManager.SetStringValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Itris\\FolderPaths", "Home", value);
            }
        }

        public static string OutlookDataFolder
        {
            get => RegistryManager.GetStringValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Itris", "OutlookDataFolder");

            set => RegistryManager.SetStringValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Itris", "OutlookDataFolder", value);
        }

        /// <summary>
        /// The process id is stored per user under the Processes key.
        /// </summary>
        public static int ItrisProcessId
        {
            get => RegistryManager.GetIntValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Itris\\Processes", "ItrisProcessId");

            set => RegistryManager.SetIntValue(Registry.CurrentUser, "SOFTWARE\\Ixledor\\Itris\\Processes", "ItrisProcessId", value);
        }
    }
}
