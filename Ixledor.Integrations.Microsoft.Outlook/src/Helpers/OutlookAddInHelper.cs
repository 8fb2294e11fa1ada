/*
 * Manages the per-user registry entries that register, enable, pin against resiliency disabling
 * and remove an Outlook add-in, and launches a helper that lists MAPI profiles. Outlook's
 * executable path, bitness, major version and version-specific registry paths are resolved lazily
 * from the registry and the executable, then cached in static fields. Most public operations act
 * on the plain Software path first and repeat on the WOW6432Node path only when Outlook is
 * reported as 64-bit; the matching checks combine both results with AND. The MAPI helper is chosen
 * by the same bitness, run without a window, and its standard output is parsed as JSON.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;

using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Mapi;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Common.Lib.Registry;

namespace Ixledor.Integrations.Microsoft.Outlook.Helpers
{
    public static class OutlookAddInHelper
    {
        /// <summary>
        /// Key and value names used to build paths below the Outlook version key and the add-in
        /// key.
        /// </summary>
        private const string AddInLoadTimesKeyName = "AddInLoadTimes";

        private const string AddinsKeyName = "Addins";

        private const string DescriptionEntryName = "Description";

        private const string FriendlyNameEntryName = "FriendlyName";

        private const string Dramevio9OutlookAddInKeyName = "Dramevio9.OutlookAddIn";

        /// <summary>
        /// The add-in key under the plain Software path; its X64 counterpart below inserts
        /// WOW6432Node and is touched only when IsOutlook64Bit is true.
        /// </summary>
        public const string Dramevio9OutlookAddInX32RegistryPath = @"Software\Microsoft\Office\Outlook\Addins\" + Dramevio9OutlookAddInKeyName;

        public const string Dramevio9OutlookAddInX64RegistryPath = @"Software\WOW6432Node\Microsoft\Office\Outlook\Addins\" + Dramevio9OutlookAddInKeyName;

        public const string OutlookAddInX32RegistryPath = @"Software\Microsoft\Office\Outlook\Addins";

        public const string OutlookAddInDataX32RegistryPath = @"Software\Microsoft\Office\Outlook\AddinsData";

        /// <summary>
        /// Parent keys of the add-in registrations; RemoveAddIn deletes the add-in's subkey from
        /// both Addins and AddinsData.
        /// </summary>
        public const string OutlookAddInX64RegistryPath = @"Software\WOW6432Node\Microsoft\Office\Outlook\Addins";

        public const string OutlookAddInDataX64RegistryPath = @"Software\WOW6432Node\Microsoft\Office\Outlook\AddinsData";

        /// <summary>
        /// Root for the version-specific paths, to which the major version and Outlook are
        /// appended.
        /// </summary>
        public const string OfficeVersionX32RegistryPath = @"Software\Microsoft\Office";

        private const string LoadBehaviorEntryName = "LoadBehavior";

        private const string ManifestEntryName = "Manifest";

        private const string RequireShutdownNotificationEntryName = "RequireShutdownNotification";

        private const string ResiliencyKeyName = "Resiliency";

        private const string ResiliencyCrashingAddinListKeyName = "CrashingAddinList";

        private const string ResiliencyDisabledItemsKeyName = "DisabledItems";

        private const string ResiliencyDoNotDisableAddinListKeyName = "DoNotDisableAddinList";

        private const string ResiliencyNotificationReminderAddinDataKeyName = "NotificationReminderAddinData";

        /// <summary>
        /// Lazy caches for the properties below; ??= leaves a null result uncached, so a failed
        /// lookup runs again on the next read.
        /// </summary>
        private static bool? _isOutlook64Bit;

        private static string _outlookExeFilePath;

        private static string _outlookMajorVersion;

        private static string _outlookVersionX32RegistryPath;

        private static string _outlookVersionX64RegistryPath;

        /// <summary>
        /// Null when the bitness cannot be determined; callers compare with true, so null takes the
        /// plain-path-only route everywhere except LoadMapiProfiles, which gives up.
        /// </summary>
        public static bool? IsOutlook64Bit => _isOutlook64Bit ??= WowHelper.CheckIfExeOrDllIs64Bit(OutlookExeFilePath);

        public static string OutlookExeFilePath => _outlookExeFilePath ??= GetOutlookExeFilePath();

        /// <summary>
        /// Major version with ".0" appended, such as "16.0", as used in Office registry paths.
        /// </summary>
        public static string OutlookMajorVersion => _outlookMajorVersion ??= GetOutlookMajorVersion();

        /// <summary>
        /// For example Software\Microsoft\Office\16.0\Outlook; the 64-bit variant inserts
        /// WOW6432Node after Software.
        /// </summary>
        public static string OutlookVersionX32RegistryPath => _outlookVersionX32RegistryPath ??= $@"{OfficeVersionX32RegistryPath}\{GetOutlookMajorVersion()}\Outlook";

        public static string OutlookVersionX64RegistryPath => _outlookVersionX64RegistryPath ??= $@"Software\WOW6432Node\Microsoft\Office\{GetOutlookMajorVersion()}\Outlook";

        /// <summary>
        /// Pins the add-in against resiliency disabling on the plain version path, then also on the
        /// WOW6432Node path when Outlook is 64-bit.
        /// </summary>
        public static void AlwaysEnabledAddIn()
        {
            AlwaysEnabledAddIn(OutlookVersionX32RegistryPath);

            if (IsOutlook64Bit == true)
            {
                AlwaysEnabledAddIn(OutlookVersionX64RegistryPath);
            }
        }

        /// <summary>
        /// Writes the add-in's registration values on each relevant path; CheckIfAddInEnabled and
        /// GetEnabledRequireShutdownNotification read two of them back.
        /// </summary>
        public static void ApplyAddIn(string vstoManifestFilePath)
        {
            AddRegistryEntries(Dramevio9OutlookAddInX32RegistryPath, vstoManifestFilePath);

            if (IsOutlook64Bit == true)
            {
                AddRegistryEntries(Dramevio9OutlookAddInX64RegistryPath, vstoManifestFilePath);
            }
        }

        public static bool CheckIfAddInEnabled()
        {
            var x32Enabled = CheckOutlookAddInRegistryLoadBehaviorEntry(Dramevio9OutlookAddInX32RegistryPath);
            // Starts true so that, when Outlook is not known to be 64-bit, only the plain path
            // decides the result.
            var x64Enabled = true;

            if (IsOutlook64Bit == true)
            {
                x64Enabled = CheckOutlookAddInRegistryLoadBehaviorEntry(Dramevio9OutlookAddInX64RegistryPath);
            }

            return x32Enabled && x64Enabled;
        }

        /// <summary>
        /// Sets LoadBehavior back to 3, the value CheckIfAddInEnabled tests for, creating the key
        /// when it is absent.
        /// </summary>
        public static void EnableOutlookAddin()
        {
            SetLoadBehaviorEnabled(Dramevio9OutlookAddInX32RegistryPath);

            if (IsOutlook64Bit == true)
            {
                SetLoadBehaviorEnabled(Dramevio9OutlookAddInX64RegistryPath);
            }
        }

        /// <summary>
        /// True only when DoNotDisableAddinList holds 1, the value AlwaysEnabledAddIn writes, for
        /// the add-in on every path examined.
        /// </summary>
        public static bool GetAlwaysEnabledAddIn()
        {
            var x32AlwaysEnabled = GetAlwaysEnabledAddIn(OutlookVersionX32RegistryPath);
            var x64AlwaysEnabled = true;

            if (IsOutlook64Bit == true)
            {
                x64AlwaysEnabled = GetAlwaysEnabledAddIn(OutlookVersionX64RegistryPath);
            }

            return x32AlwaysEnabled && x64AlwaysEnabled;
        }

        /// <summary>
        /// True only when RequireShutdownNotification is 1 on every examined add-in key.
        /// </summary>
        public static bool GetEnabledRequireShutdownNotification()
        {
            var x32Required = GetEnabledRequireShutdownNotification(Dramevio9OutlookAddInX32RegistryPath);
            var x64Required = true;

            if (IsOutlook64Bit == true)
            {
                x64Required = GetEnabledRequireShutdownNotification(Dramevio9OutlookAddInX64RegistryPath);
            }

            return x32Required && x64Required;
        }

        /// <summary>
        /// Runs the MAPI reader that matches Outlook's bitness from applicationDirectory and
        /// returns its profiles; for base name Reader and 64-bit Outlook it runs Reader_x64.exe.
        /// Unknown bitness, a missing executable or no data each log an error and give null.
        /// </summary>
        public static MapiProfiles LoadMapiProfiles(string applicationDirectory, string baseMapiReaderApplicationFileName)
        {
            string mapiReaderApplicationFileName;

            if (IsOutlook64Bit == false)
            {
                mapiReaderApplicationFileName = baseMapiReaderApplicationFileName + "_x86.exe";
            }
            else if (IsOutlook64Bit == true)
            {
                mapiReaderApplicationFileName = baseMapiReaderApplicationFileName + "_x64.exe";
            }
            else
            {
                // IsOutlook64Bit is a nullable bool, so this branch covers only null.
                Log.Error(LogLevel.OutlookAddin, "OutlookAddinHelper:LoadMapiProfiles() : Could not determine the Outlook platform bitness");
                return null;
            }

            // Checked before launching so the log names the exact path that was expected.
            if (!File.Exists(Path.Combine(applicationDirectory, mapiReaderApplicationFileName)))
            {
                Log.Error(LogLevel.OutlookAddin, $"OutlookAddinHelper:LoadMapiProfiles() : Could not find the MAPI loader component at {Path.Combine(applicationDirectory, mapiReaderApplicationFileName)}");
                return null;
            }

            var profiles = LoadMapiProfilesProcess(Path.Combine(applicationDirectory, mapiReaderApplicationFileName));

            // LoadMapiProfilesProcess already logs exceptions; this entry also covers a run that
            // yields null without throwing.
            if (profiles == null)
            {
                Log.Error(LogLevel.OutlookAddin, "OutlookAddinHelper:LoadMapiProfiles() : No MAPI data (null) returned by OutlookAddinHelper:LoadMapiProfilesProcess()");
            }

            return profiles;
        }

        private static void AddRegistryEntries(string dramevio9OutlookAddInRegistryPath, string vstoManifestFilePath)
        {
            RegistryManager.SetStringValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                dramevio9OutlookAddInRegistryPath,
                DescriptionEntryName,
                "dramevio9 Outlook AddIn",
                createKeyIfAbsent: true);

            RegistryManager.SetStringValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                dramevio9OutlookAddInRegistryPath,
                FriendlyNameEntryName,
                "dramevio9 Outlook AddIn",
                createKeyIfAbsent: true);

            RegistryManager.SetValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                dramevio9OutlookAddInRegistryPath,
                LoadBehaviorEntryName,
                3,
                global::Microsoft.Win32.RegistryValueKind.DWord,
                createKeyIfAbsent: true);

            RegistryManager.SetStringValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                dramevio9OutlookAddInRegistryPath,
                ManifestEntryName,
                $"file:///{vstoManifestFilePath}|vstolocal",
                createKeyIfAbsent: true);

            RegistryManager.SetValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                dramevio9OutlookAddInRegistryPath,
                RequireShutdownNotificationEntryName,
                1,
                global::Microsoft.Win32.RegistryValueKind.DWord,
                createKeyIfAbsent: true);

            // Logged once per path written, so a 64-bit Outlook produces two entries.
            Log.Info(LogLevel.OutlookAddin, $"Set registry keys for dramevio9 Outlook Addin with path {vstoManifestFilePath}");
        }

        private static void AlwaysEnabledAddIn(string outlookVersionRegistryPath)
        {
            // Path.Combine joins with the Windows directory separator, which matches the backslash
            // form of registry paths; a version path ending in 16.0\Outlook gives one ending in
            // 16.0\Outlook\Resiliency.
            var resiliencyRegistryPath = Path.Combine(
                outlookVersionRegistryPath,
                ResiliencyKeyName);

            //remove Dramevio9.OutlookAddIn entry from HKCU\Software\Microsoft\Office\16.0\Outlook\Addins
            RegistryManager.RemoveEntry(
                Path.Combine(outlookVersionRegistryPath, AddinsKeyName),
                Dramevio9OutlookAddInKeyName);

            //remove Dramevio9.OutlookAddIn entry from HKCU\Software\Microsoft\Office\16.0\Outlook\AddInLoadTimes
            RegistryManager.RemoveEntryValue(
                Path.Combine(outlookVersionRegistryPath, AddInLoadTimesKeyName),
                Dramevio9OutlookAddInKeyName);

            //remove all values from HKCU\Software\Microsoft\Office\16.0\Outlook\Resiliency\DisabledItems
            RegistryManager.RemoveEntryValues(Path.Combine(resiliencyRegistryPath, ResiliencyDisabledItemsKeyName));

            //remove all values from HKCU\Software\Microsoft\Office\16.0\Outlook\Resiliency\CrashingAddinList
            RegistryManager.RemoveEntryValues(Path.Combine(resiliencyRegistryPath, ResiliencyCrashingAddinListKeyName));

            //add registry parameters to keep Dramevio9.OutlookAddIn always enabled
            //disable Outlook resiliency
            RegistryManager.SetValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                Path.Combine(resiliencyRegistryPath, ResiliencyDoNotDisableAddinListKeyName),
                Dramevio9OutlookAddInKeyName,
                1,
                global::Microsoft.Win32.RegistryValueKind.DWord,
                createKeyIfAbsent: true);

            // This value and the companion "\dtype" value of 0 are written as DWords under
            // NotificationReminderAddinData; RemoveAddInEntries deletes both names again.
            RegistryManager.SetValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                Path.Combine(resiliencyRegistryPath, ResiliencyNotificationReminderAddinDataKeyName),
                Dramevio9OutlookAddInKeyName,
                -1770355635,
                global::Microsoft.Win32.RegistryValueKind.DWord,
                createKeyIfAbsent: true);
            RegistryManager.SetValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                Path.Combine(resiliencyRegistryPath, ResiliencyNotificationReminderAddinDataKeyName),
                $"{Dramevio9OutlookAddInKeyName}\\dtype",
                0,
                global::Microsoft.Win32.RegistryValueKind.DWord,
                createKeyIfAbsent: true);
        }

        /// <summary>
        /// Only an exact 3 counts as enabled; any other stored value makes the check fail.
        /// </summary>
        private static bool CheckOutlookAddInRegistryLoadBehaviorEntry(string dramevio9OutlookAddInRegistryPath)
        {
            return RegistryManager.GetValue(global::Microsoft.Win32.Registry.CurrentUser, dramevio9OutlookAddInRegistryPath, LoadBehaviorEntryName, 0) == 3;
        }

        /// <summary>
        /// Reads the version path's Resiliency\DoNotDisableAddinList key; only 1, the value
        /// AlwaysEnabledAddIn writes, counts.
        /// </summary>
        private static bool GetAlwaysEnabledAddIn(string outlookVersionRegistryPath)
        {
            return RegistryManager.GetValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                Path.Combine(outlookVersionRegistryPath, ResiliencyKeyName, ResiliencyDoNotDisableAddinListKeyName),
                Dramevio9OutlookAddInKeyName,
                0) == 1;
        }

        /// <summary>
        /// Only 1, the value AddRegistryEntries and SetEnabledRequireShutdownNotification write,
        /// counts as enabled.
        /// </summary>
        private static bool GetEnabledRequireShutdownNotification(string dramevio9OutlookAddInRegistryPath)
        {
            return RegistryManager.GetValue(global::Microsoft.Win32.Registry.CurrentUser, dramevio9OutlookAddInRegistryPath, RequireShutdownNotificationEntryName, 0) == 1;
        }

        /// <summary>
        /// Reads the App Paths entry for OUTLOOK.EXE from LocalMachine rather than CurrentUser; a
        /// null result makes GetOutlookMajorVersion return null too.
        /// </summary>
        private static string GetOutlookExeFilePath()
        {
            return RegistryManager.GetStringValue(global::Microsoft.Win32.Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE");
        }

        private static string GetOutlookMajorVersion()
        {
            var outlookExeFilePath = OutlookExeFilePath;
            if (outlookExeFilePath == null)
            {
                return null;
            }

            var version = new System.Version(System.Diagnostics.FileVersionInfo.GetVersionInfo(outlookExeFilePath).FileVersion);
            return $@"{version.Major}.0";
        }

        /// <summary>
        /// Runs the reader hidden, captures its standard output and parses it as JSON into
        /// MapiProfiles. Shell execution is off because .NET requires that for redirecting output.
        /// Any exception, including the timeout below, is logged and turned into null.
        /// </summary>
        private static MapiProfiles LoadMapiProfilesProcess(string filePath)
        {
            var proc = new System.Diagnostics.ProcessStartInfo
            {
                FileName = filePath,
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };

            try
            {
                using (var p = new System.Diagnostics.Process { StartInfo = proc })
                {
                    p.Start();

                    // Reads the output while the process runs and waits at most 10 seconds for it.
                    // A process that has not finished its output by then is killed.
                    using (var output = new MemoryStream())
                    {
                        var copy = p.StandardOutput.BaseStream.CopyToAsync(output);
                        if (!copy.Wait(10000))
                        {
                            // The throw after Kill lands in the catch below, so the timeout is
                            // logged and the caller gets null.
                            p.Kill();
                            throw new System.TimeoutException("The MAPI reader did not finish within 10 seconds");
                        }

                        // CopyToAsync leaves the stream at its end, so it is rewound before the
                        // deserialiser reads it.
                        output.Position = 0;
                        return JsonConvertHelper.Deserialise<MapiProfiles>(output, true);
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.Error(LogLevel.OutlookAddin, $"Error loading the MAPI email profiles : {e}");

                return null;
            }
        }

        /// <summary>
        /// Undoes AlwaysEnabledAddIn for one version path and also removes the add-in's
        /// DoNotDisableAddinList value. Where AlwaysEnabledAddIn only cleared the values inside
        /// DisabledItems and CrashingAddinList, here those names are passed to RemoveEntry on the
        /// Resiliency path.
        /// </summary>
        private static void RemoveAddInEntries(string outlookVersionRegistryPath)
        {
            var resiliencyRegistryPath = Path.Combine(
                outlookVersionRegistryPath,
                ResiliencyKeyName);

            //remove Dramevio9.OutlookAddIn entry from HKCU\Software\Microsoft\Office\16.0\Outlook\Addins
            RegistryManager.RemoveEntry(
                Path.Combine(outlookVersionRegistryPath, AddinsKeyName),
                Dramevio9OutlookAddInKeyName);

            //remove Dramevio9.OutlookAddIn entry from HKCU\Software\Microsoft\Office\16.0\Outlook\AddInLoadTimes
            RegistryManager.RemoveEntryValue(
                Path.Combine(outlookVersionRegistryPath, AddInLoadTimesKeyName),
                Dramevio9OutlookAddInKeyName);

            //remove Dramevio9.OutlookAddIn entry from HKCU\Software\Microsoft\Office\16.0\Outlook\Resiliency\DoNotDisableAddinList
            RegistryManager.RemoveEntryValue(
                Path.Combine(resiliencyRegistryPath, ResiliencyDoNotDisableAddinListKeyName),
                Dramevio9OutlookAddInKeyName);

            //remove DisabledItems entry from HKCU\Software\Microsoft\Office\16.0\Outlook\Resiliency
            RegistryManager.RemoveEntry(resiliencyRegistryPath, ResiliencyDisabledItemsKeyName);

            //remove CrashingAddinList entry from HKCU\Software\Microsoft\Office\16.0\Outlook\Resiliency
            RegistryManager.RemoveEntry(resiliencyRegistryPath, ResiliencyCrashingAddinListKeyName);

            //remove Dramevio9.OutlookAddIn entry from HKCU\Software\Microsoft\Office\16.0\Outlook\Resiliency\NotificationReminderAddinData
            RegistryManager.RemoveEntryValue(
                Path.Combine(resiliencyRegistryPath, ResiliencyNotificationReminderAddinDataKeyName),
                Dramevio9OutlookAddInKeyName);

            //remove Dramevio9.OutlookAddIn\dtype entry from HKCU\Software\Microsoft\Office\16.0\Outlook\Resiliency\NotificationReminderAddinData
            RegistryManager.RemoveEntryValue(
                Path.Combine(resiliencyRegistryPath, ResiliencyNotificationReminderAddinDataKeyName),
                $"{Dramevio9OutlookAddInKeyName}\\dtype");
        }

        /// <summary>
        /// Deletes the add-in key under Addins and AddinsData, then the version-specific entries,
        /// first for the plain Software paths and, when Outlook is 64-bit, for the WOW6432Node
        /// ones.
        /// </summary>
        public static void RemoveAddIn()
        {
            // RemoveEntry takes no hive argument here, unlike the writers, which name CurrentUser
            // explicitly.
            RegistryManager.RemoveEntry(
                OutlookAddInX32RegistryPath,
                Dramevio9OutlookAddInKeyName);

            RegistryManager.RemoveEntry(
                OutlookAddInDataX32RegistryPath,
                Dramevio9OutlookAddInKeyName);

            RemoveAddInEntries(OutlookVersionX32RegistryPath);

            if (IsOutlook64Bit == true)
            {
                RegistryManager.RemoveEntry(
                    OutlookAddInX64RegistryPath,
                    Dramevio9OutlookAddInKeyName);

                RegistryManager.RemoveEntry(
                    OutlookAddInDataX64RegistryPath,
                    Dramevio9OutlookAddInKeyName);

                RemoveAddInEntries(OutlookVersionX64RegistryPath);
            }
        }

        /// <summary>
        /// Sets RequireShutdownNotification to 1 on each relevant add-in key;
        /// GetEnabledRequireShutdownNotification reports the result.
        /// </summary>
        public static void SetEnabledRequireShutdownNotification()
        {
            SetEnabledRequireShutdownNotification(Dramevio9OutlookAddInX32RegistryPath);

            if (IsOutlook64Bit == true)
            {
                SetEnabledRequireShutdownNotification(Dramevio9OutlookAddInX64RegistryPath);
            }
        }

        private static void SetEnabledRequireShutdownNotification(string dramevio9OutlookAddInRegistryPath)
        {
            // Passes createKeyIfAbsent, so this can run before ApplyAddIn has created the add-in
            // key.
            RegistryManager.SetValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                dramevio9OutlookAddInRegistryPath,
                RequireShutdownNotificationEntryName,
                1,
                global::Microsoft.Win32.RegistryValueKind.DWord,
                createKeyIfAbsent: true);
        }

        /// <summary>
        /// Writes only LoadBehavior and leaves the other registration values as they are.
        /// </summary>
        private static void SetLoadBehaviorEnabled(string dramevio9OutlookAddInRegistryPath)
        {
            RegistryManager.SetValue(
                global::Microsoft.Win32.Registry.CurrentUser,
                dramevio9OutlookAddInRegistryPath,
                LoadBehaviorEntryName,
                3,
                global::Microsoft.Win32.RegistryValueKind.DWord,
                createKeyIfAbsent: true);
        }
    }
}
