/*
 * Registers, enables, checks and removes a Word add-in by writing values under the current user's
 * Word Addins registry key. Each public method acts on the 32-bit key path first and then repeats
 * the step on the WOW6432Node path only when Word's executable is found to be 64-bit. The two
 * check methods AND their per-path results, so both keys must pass. The Word executable path is
 * read from the machine's App Paths key and fed into the bitness check, and both results are
 * cached in static fields.
 */
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Registry;
using Microsoft.Win32;

namespace Ixledor.Integrations.Microsoft.Word.Helpers
{
    public static class WordAddInHelper
    {
        #region constants

        private const string DescriptionEntryName = "Description";
        private const string FriendlyNameEntryName = "FriendlyName";
        /// <summary>
        /// Subkey name that RemoveAddIn deletes under the parent Addins paths, so it must match the
        /// last segment of both full add-in paths below.
        /// </summary>
        private const string Dramevio9WordAddInKeyName = "Dramevio9.WordAddIn";
        public const string Dramevio9WordAddInX32RegistryPath = @"Software\Microsoft\Office\Word\Addins\Dramevio9.WordAddIn";
        public const string Dramevio9WordAddInX64RegistryPath = @"Software\WOW6432Node\Microsoft\Office\Word\Addins\Dramevio9.WordAddIn";
        private const string LoadBehaviorEntryName = "LoadBehavior";
        private const string ManifestEntryName = "Manifest";
        public const string WordAddInX32RegistryPath = @"Software\Microsoft\Office\Word\Addins";
        public const string WordAddInX64RegistryPath = @"Software\WOW6432Node\Microsoft\Office\Word\Addins";
        private const string RequireShutdownNotificationEntryName = "RequireShutdownNotification";

        #endregion constants

        #region local fields

        /// <summary>
        /// Stays null until IsWord64Bit is first read; if the bitness check itself yields null, the
        /// field stays null and the check runs again on the next read.
        /// </summary>
        private static bool? _isWord64Bit;
        /// <summary>
        /// Cached executable path; a null lookup result is not cached, so the registry is read
        /// again on each access.
        /// </summary>
        private static string _wordExeFilePath;

        #endregion local fields

        #region Properties

        /// <summary>
        /// Callers test this with "== true", so a null result (bitness unknown) is handled the same
        /// as 32-bit and only the 32-bit key is touched.
        /// </summary>
        public static bool? IsWord64Bit => _isWord64Bit ?? (_isWord64Bit = WowHelper.CheckIfExeOrDllIs64Bit(WordExeFilePath));

        /// <summary>
        /// Get the Word file path
        /// </summary>
        public static string WordExeFilePath => _wordExeFilePath ?? (_wordExeFilePath = GetWordExeFilePath());

        #endregion Properties

        #region public methods

        /// <summary>
        /// Apply Word Addin
        /// </summary>
        /// <param name="vstoManifestFilePath">Path vsto</param>
        public static void ApplyAddIn(string vstoManifestFilePath)
        {
            // The 32-bit path is always written, whatever Word's bitness.
            AddRegistryEntries(Dramevio9WordAddInX32RegistryPath, vstoManifestFilePath);

            if (IsWord64Bit == true)
            {
                AddRegistryEntries(Dramevio9WordAddInX64RegistryPath, vstoManifestFilePath);
            }
        }

        /// <summary>
        /// Check if Word addin is applied correctly
        /// </summary>
        /// <returns>True if add-in is running correctly</returns>
        public static bool CheckIfAddInEnabled()
        {
            bool applied = CheckWordAddInRegistryLoadBehaviorEntry(Dramevio9WordAddInX32RegistryPath);

            if (IsWord64Bit == true)
            {
                // With &=, the result is true only if both keys hold LoadBehavior 3; for example 3
                // under the 32-bit key and 0 under the 64-bit key gives false.
                applied &= CheckWordAddInRegistryLoadBehaviorEntry(Dramevio9WordAddInX64RegistryPath);
            }

            return applied;
        }

        /// <summary>
        /// Enable Word addin
        /// </summary>
        public static void EnableWordAddin()
        {
            SetLoadBehaviorEnabled(Dramevio9WordAddInX32RegistryPath);

            if (IsWord64Bit == true)
            {
                SetLoadBehaviorEnabled(Dramevio9WordAddInX64RegistryPath);
            }
        }

        /// <summary>
        /// Gets if the shutdown notification is enabled on Word addin
        /// </summary>
        /// <returns>True if the shutdown notification is enabled</returns>
        public static bool GetEnabledRequireShutdownNotification()
        {
            bool result = GetEnabledRequireShutdownNotification(Dramevio9WordAddInX32RegistryPath);

            if (IsWord64Bit == true)
            {
                result &= GetEnabledRequireShutdownNotification(Dramevio9WordAddInX64RegistryPath);
            }

            return result;
        }

        /// <summary>
        /// Remove Dramevio9 Word addin
        /// </summary>
        public static void RemoveAddIn()
        {
            // Passes the parent Addins path plus the add-in key name, not the full add-in path
            // used by the other methods.
            RegistryManager.RemoveEntry(WordAddInX32RegistryPath, Dramevio9WordAddInKeyName);

            if (IsWord64Bit == true)
            {
                RegistryManager.RemoveEntry(WordAddInX64RegistryPath, Dramevio9WordAddInKeyName);
            }
        }

        /// <summary>
        /// Sets Shutdown Notification on Word addin enabled
        /// </summary>
        public static void SetEnabledRequireShutdownNotification()
        {
            SetEnabledRequireShutdownNotification(Dramevio9WordAddInX32RegistryPath);

            if (IsWord64Bit == true)
            {
                SetEnabledRequireShutdownNotification(Dramevio9WordAddInX64RegistryPath);
            }
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Writes all five values under HKEY_CURRENT_USER. LoadBehavior 3 and
        /// RequireShutdownNotification 1 are the same values that the check and enable helpers
        /// below compare against or write.
        /// </summary>
        private static void AddRegistryEntries(string dramevio9WordAddInRegistryPath, string vstoManifestFilePath)
        {
            RegistryManager.SetStringValue(Registry.CurrentUser, dramevio9WordAddInRegistryPath, DescriptionEntryName, "dramevio9 Word AddIn");
            RegistryManager.SetStringValue(Registry.CurrentUser, dramevio9WordAddInRegistryPath, FriendlyNameEntryName, "dramevio9 Word AddIn");
            RegistryManager.SetValue(Registry.CurrentUser, dramevio9WordAddInRegistryPath, LoadBehaviorEntryName, 3, RegistryValueKind.DWord);
            RegistryManager.SetStringValue(Registry.CurrentUser, dramevio9WordAddInRegistryPath, ManifestEntryName, "file:///" + vstoManifestFilePath + "|vstolocal");
            RegistryManager.SetValue(Registry.CurrentUser, dramevio9WordAddInRegistryPath, RequireShutdownNotificationEntryName, 1, RegistryValueKind.DWord);
            Log.Info(LogLevel.Operation, "Set registry keys for dramevio9 Word Addin with path " + vstoManifestFilePath);
        }

        /// <summary>
        /// Check on registry if Word addin is applied
        /// </summary>
        /// <param name="dramevio9WordAddInRegistryPath">Dramevio9 Word Addin registry path</param>
        /// <returns>True if Dramevio9 Word Addin is applied</returns>
        private static bool CheckWordAddInRegistryLoadBehaviorEntry(string dramevio9WordAddInRegistryPath)
        {
            // Only an exact value of 3, as written by AddRegistryEntries and
            // SetLoadBehaviorEnabled, counts as applied; any other value read gives false.
            return RegistryManager.GetValue<int>(Registry.CurrentUser, dramevio9WordAddInRegistryPath, LoadBehaviorEntryName) == 3;
        }

        private static bool GetEnabledRequireShutdownNotification(string dramevio9WordAddInRegistryPath)
        {
            // Only an exact value of 1 counts as enabled, matching the value both setters write.
            return RegistryManager.GetValue<int>(Registry.CurrentUser, dramevio9WordAddInRegistryPath, RequireShutdownNotificationEntryName) == 1;
        }

        private static string GetWordExeFilePath()
        {
            // Reads the App Paths entry for Winword.exe under HKEY_LOCAL_MACHINE rather than the
            // current user. The result backs WordExeFilePath and, through it, the bitness check.
            return RegistryManager.GetStringValue(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\App Paths\Winword.exe");
        }

        private static void SetEnabledRequireShutdownNotification(string dramevio9WordAddInRegistryPath)
        {
            // Rewrites only this one value, leaving the other add-in values untouched.
            RegistryManager.SetValue(Registry.CurrentUser, dramevio9WordAddInRegistryPath, RequireShutdownNotificationEntryName, 1, RegistryValueKind.DWord);
        }

        private static void SetLoadBehaviorEnabled(string dramevio9WordAddInRegistryPath)
        {
            // Sets only LoadBehavior to 3, the value CheckWordAddInRegistryLoadBehaviorEntry
            // treats as applied, without recreating the other entries.
            RegistryManager.SetValue(Registry.CurrentUser, dramevio9WordAddInRegistryPath, LoadBehaviorEntryName, 3, RegistryValueKind.DWord);
        }
        #endregion private methods
    }
}
