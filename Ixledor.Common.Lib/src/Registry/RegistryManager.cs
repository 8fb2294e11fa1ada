using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Microsoft.Win32;

namespace Ixledor.Common.Lib.Registry
{
    /// <summary>
    /// Provides registry management methods.
    /// </summary>
    public static class RegistryManager
    {
        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">Key name</param>
        /// <param name="defaultValue">Default value</param>
        public static string GetStringValue(RegistryKey registry, string path, string keyName = null, string defaultValue = null)
        {
            // Delegates to the generic reader, so a missing subkey or missing value yields
            // defaultValue unchanged.
            return GetValue<string>(registry, path, keyName, defaultValue);
        }

        /// <summary>
        /// Gets a key value of specified type
        /// </summary>
        /// <typeparam name="T">type of value</typeparam>
        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">key name</param>
        /// <param name="defaultValue">default value</param>
        /// <returns>Typed value</returns>
        public static T GetValue<T>(RegistryKey registry, string path, string keyName, T defaultValue = default)
        {
            // The parameter is reused for the opened subkey; the caller's key is left open and
            // only this subkey is closed below.
            registry = registry.OpenSubKey(path, RegistryKeyPermissionCheck.ReadSubTree);
            if (registry == null)
            {
                // A missing path returns the default without touching the registry value or
                // logging anything.
                return defaultValue;
            }

            // The cast is unchecked against the stored kind, so a value stored as DWORD read as
            // string throws InvalidCastException.
            var result = (T) registry.GetValue(keyName, defaultValue);
            registry.Close();

            return result;
        }

        /// <summary>
        ///     Gets a boolean value in the registry
        /// </summary>
        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">key name</param>
        /// <param name="defaultValue">default value</param>
        public static bool GetBoolValue(RegistryKey registry, string path, string keyName, bool defaultValue)
        {
            // The default is passed through as "1" or "0" so it goes through the same comparison
            // as a stored value; a stored null string would throw here.
            var result = GetStringValue(registry, path, keyName, defaultValue ? "1" : "0").ToUpper().Trim();

            // Matching is case-insensitive after ToUpper, so "true", "Yes" and "1" are all true;
            // anything else, including "2", is false.
            return result == "1" || result == "TRUE" || result == "YES";
        }

        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">Key name</param>
        /// <param name="defaultValue">Default value</param>
        public static double GetDoubleValue(RegistryKey registry, string path, string keyName, double defaultValue)
        {
            // Both the default and the parse use the invariant culture, so 1.5 round-trips as
            // "1.5" on a machine whose culture uses a comma separator.
            return double.Parse(GetStringValue(registry, path, keyName,
                defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">Key name</param>
        /// <param name="defaultValue">Default value</param>
        public static DateTime GetDateTimeValue(RegistryKey registry, string path, string keyName, DateTime defaultValue)
        {
            // The default is formatted to the same string form the setter writes, so a missing
            // value parses back to defaultValue to the second.
            return UniversalStringToDateTime(
                GetStringValue(registry, path, keyName, DateTimeToUniversalString(defaultValue)), defaultValue);
        }

        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">Key name</param>
        /// <param name="defaultValue">Default value</param>
        public static int GetIntValue(RegistryKey registry, string path, string keyName, int defaultValue = 0)
        {
            // Parsing uses the current culture while the default is formatted invariantly; a
            // non-numeric stored value throws FormatException.
            return int.Parse(GetStringValue(registry, path, keyName,
                defaultValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">Key name</param>
        /// <param name="value">Value to set</param>
        public static bool SetStringValue(RegistryKey registry, string path, string keyName, string value, bool isLogEnabled = false, bool createKeyIfAbsent = true)
        {
            // Every typed setter funnels here, so all typed values are stored as REG_SZ strings.
            return SetValue(registry, path, keyName, value, RegistryValueKind.String, isLogEnabled, createKeyIfAbsent);
        }

        /// <summary>
        ///     Sets a value in the registry
        /// </summary>
        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">key name</param>
        /// <param name="value">value to set</param>
        /// <param name="valueKind">value kind</param>
        public static bool SetValue(RegistryKey registry, string path, string keyName, object value,
            RegistryValueKind valueKind, bool isLogEnabled = false, bool createKeyIfAbsent = true)
        {
            // A null root returns false rather than throwing, matching the false returned when a
            // path segment cannot be opened.
            if (registry == null)
            {
                return false;
            }

            // if not already exists
            if (registry.OpenSubKey(path) == null)
            {
                if (!createKeyIfAbsent)
                {
                    return false;
                }

                // Iterate through for each sub-directory of the target path, creating directories as neccesary.
                foreach (var p in path.Split('\\'))
                {
                    // Each segment is opened relative to the previous one, so "A\\B" creates A
                    // then B beneath it.
                    if (registry.OpenSubKey(p, true) == null)
                    {
                        registry.CreateSubKey(p, RegistryKeyPermissionCheck.ReadWriteSubTree);
                        // CreateSubKey returns the new key, but it is reopened here for writing so
                        // the loop continues from a writable key.
                        registry = registry.OpenSubKey(p, true);
                    }
                    else
                    {
                        registry = registry.OpenSubKey(p, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    }

                    if (registry == null)
                    {
                        // Stops at the first segment that cannot be created or opened, leaving any
                        // already-created parents in place.
                        return false;
                    }
                }
            }
            else
            {
                registry = registry.OpenSubKey(path, RegistryKeyPermissionCheck.ReadWriteSubTree);
            }

            if (registry == null)
            {
                return false;
            }

            // The value is written before logging, so the log entry only appears after a
            // successful write.
            registry.SetValue(keyName, value, valueKind);
            registry.Close();

            if (isLogEnabled)
            {
                // The log text is laid out like a .reg file entry: [path] then "name"=value.
                Log.Info(LogLevel.Detailed, $"Set registry value\r\n[{path}]\r\n\"{keyName}\"={value}");
            }

            return true;
        }

        /// <summary>
        /// Convenient method to cast boolean to '1' or '0'
        /// </summary>
        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">Key name</param>
        /// <param name="value">Value</param>
        public static bool SetBoolValueString(RegistryKey registry, string path, string keyName, bool value, bool isLogEnabled = false)
        {
            // Writes "1" or "0" so GetBoolValue reads it back with the same rule.
            return SetStringValue(registry, path, keyName, value ? "1" : "0", isLogEnabled);
        }

        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">Key name</param>
        /// <param name="value">Value</param>
        public static bool SetDoubleValue(RegistryKey registry, string path, string keyName, double value, bool isLogEnabled = false)
        {
            // Invariant formatting keeps the stored text readable by GetDoubleValue on any
            // culture.
            return SetStringValue(registry, path, keyName, value.ToString(CultureInfo.InvariantCulture), isLogEnabled);
        }

        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">Key name</param>
        /// <param name="value">Value</param>
        public static bool SetIntValue(RegistryKey registry, string path, string keyName, int value, bool isLogEnabled = false)
        {
            return SetStringValue(registry, path, keyName, value.ToString(CultureInfo.InvariantCulture), isLogEnabled);
        }

        /// <param name="registry">Registry object</param>
        /// <param name="path">Path</param>
        /// <param name="keyName">Key name</param>
        /// <param name="value">Value</param>
        public static bool SetDateTimeValue(RegistryKey registry, string path, string keyName, DateTime value, bool isLogEnabled = false)
        {
            // Stored as yyyyMMddTHH:mm:ss, for example 2023-04-05 06:07:08 becomes
            // "20230405T06:07:08", 17 characters.
            return SetStringValue(registry, path, keyName, DateTimeToUniversalString(value), isLogEnabled);
        }

        /// <summary>
        /// Gets the registry key in main Registry Hive
        /// </summary>
        /// <param name="path">Registry path</param>
        public static RegistryKey GetKey(string path)
        {
            // Opens under HKCU with full control so callers can delete values and subkeys; returns
            // null if the path is absent.
            return Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path, RegistryKeyPermissionCheck.ReadWriteSubTree,
                System.Security.AccessControl.RegistryRights.FullControl);
        }

        /// <summary>
        /// Gets the registry key in Current User
        /// Preferable to read one from HKCU\Software to avoid global write rights
        /// </summary>
        /// <param name="path">Registry path</param>
        public static RegistryKey GetKeyLocalMachine(string path)
        {
            // Despite the method name, this opens under HKCU read-only, the same as
            // GetKeyCurrentUser.
            return Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path, RegistryKeyPermissionCheck.ReadSubTree,
                System.Security.AccessControl.RegistryRights.ExecuteKey);
        }

        /// <summary>
        /// Gets the registry key in Current User
        /// </summary>
        /// <param name="path">Registry path</param>
        public static RegistryKey GetKeyCurrentUser(string path)
        {
            return Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path, RegistryKeyPermissionCheck.ReadSubTree,
                System.Security.AccessControl.RegistryRights.ExecuteKey);
        }

        /// <summary>
        /// Gets the subkey names of a registry key in Current User
        /// </summary>
        /// <param name="path">Registry path</param>
        /// <returns>Returns a list of strings</returns>
        public static List<string> GetSubkeyNames(string path)
        {
            return GetSubkeyNames(GetKey(path));
        }

        /// <summary>
        /// static method that gets the subkeynames of a given key directly from the registry object
        /// </summary>
        /// <param name="key"> given key </param>
        public static List<string> GetSubkeyNames(RegistryKey key)
        {
            // A missing key yields null rather than an empty list, so callers must check for null.
            if (key == null)
            {
                return null;
            }

            return key.GetSubKeyNames().ToList();
        }

        /// <summary>
        /// Gets the valuenames of a registry key in Current User
        /// </summary>
        /// <param name="path">Registry path</param>
        /// <returns>Returns a list of strings</returns>
        public static List<string> GetSubKeyValueNames(string path)
        {
            return GetSubKeyValueNames(GetKey(path));
        }

        /// <summary>
        /// static method that gets the value names of a given key directly from the registry object
        /// </summary>
        /// <param name="key">given key</param>
        public static List<string> GetSubKeyValueNames(RegistryKey key)
        {
            // A missing key yields null rather than an empty list.
            if (key == null)
            {
                return null;
            }

            return key.GetValueNames().ToList();
        }

        /// <param name="path">The path.</param>
        /// <param name="keyName">Name of the key.</param>
        public static void RemoveEntry(string path, string keyName)
        {
            try
            {
                using (var key = GetKey(path))
                {
                    // OpenSubKey only checks existence here; the deletion goes through the parent
                    // key, which has write rights.
                    using (var subKey = key?.OpenSubKey(keyName))
                    {
                        if (subKey != null)
                        {
                            // DeleteSubKey throws if the subkey itself has children; that
                            // exception is caught and logged below.
                            key.DeleteSubKey(keyName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(LogLevel.Current, "Error removing registry key\r\n" + ex);
            }

            // This info entry is written even when the key was absent or deletion failed.
            Log.Info(LogLevel.Detailed, "Removed registry key\r\n[-" + path + "\\" + keyName + "]");
        }

        /// <param name="path">The path.</param>
        /// <param name="valueName">Name of the value.</param>
        public static void RemoveEntryValue(string path, string valueName)
        {
            try
            {
                using (var key = GetKey(path))
                {
                    // A value that exists but reads as null is not deleted.
                    if (key?.GetValue(valueName) != null)
                    {
                        key.DeleteValue(valueName);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(LogLevel.Current, "Error removing registry value\r\n" + ex);
            }

            // Logged in .reg delete syntax ("name"=-) whether or not anything was removed.
            Log.Info(LogLevel.Detailed, "Removed registry value\r\n[" + path + "]\r\n\"" + valueName + "\"=-");
        }

        /// <summary>
        ///     Removes all registry's entry values of given path.
        /// </summary>
        /// <param name="path">The path.</param>
        public static void RemoveEntryValues(string path)
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path,
                    RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    if (key != null)
                    {
                        var names = key.GetValueNames();
                        foreach (var name in names)
                        {
                            // Removes values only; subkeys of this key are left in place.
                            key.DeleteValue(name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(LogLevel.Current, "Error removing registry key values\r\n" + ex);
            }

            Log.Info(LogLevel.Detailed, "Removed registry key value\r\n[" + path + "]\r\n*=-");
        }

        /// <param name="value">Value</param>
        /// <param name="defaultDateTime">Default datetime</param>
        internal static DateTime UniversalStringToDateTime(string value, DateTime defaultDateTime)
        {
            // Seventeen characters is the length of the form written by DateTimeToUniversalString;
            // other lengths fall back to culture-dependent parsing.
            if (value.Length != 17)
            {
                if (DateTime.TryParse(value, out var result) == false)
                {
                    // An unparseable non-17-character string falls back to the default rather than
                    // throwing.
                    return defaultDateTime;
                }

                return result;
            }

            // Offsets skip the 'T' at index 8 and the colons at 11 and 14 of "yyyyMMddTHH:mm:ss".
            var year = int.Parse(value.Substring(0, 4));
            var month = int.Parse(value.Substring(4, 2));
            var day = int.Parse(value.Substring(6, 2));
            var hour = int.Parse(value.Substring(9, 2));
            var minute = int.Parse(value.Substring(12, 2));
            var second = int.Parse(value.Substring(15, 2));

            // The result has DateTimeKind.Unspecified; a 17-character string with non-digits in
            // these fields throws.
            return new DateTime(year, month, day, hour, minute, second);
        }

        /// <summary>
        /// Date and time formatter
        /// </summary>
        /// <param name="value">Value</param>
        internal static string DateTimeToUniversalString(DateTime value)
        {
            // Milliseconds and the DateTime kind are dropped, so a round-trip is exact only to the
            // second.
            return
                value.Year.ToString("0000") +
                value.Month.ToString("00") +
                value.Day.ToString("00") +
                "T" +
                value.Hour.ToString("00") +
                ":" +
                value.Minute.ToString("00") +
                ":" +
                value.Second.ToString("00");
        }

        /// <summary>
        /// Returns the time elapsed between dateFromFrom and dateTimeTo in a string
        /// </summary>
        internal static string TimeElapsedString(DateTime dateFromFrom, DateTime dateTimeTo, TimeElapsedFormat format)
        {
            var elapsed = dateTimeTo - dateFromFrom;

            return "";
        }

        /// <summary>
        /// Creates a new clone of the date time passed
        /// </summary>
        /// <param name="dateTime">Original datetime</param>
        internal static DateTime NewDateTimeClone(DateTime dateTime)
        {
            // Ticks below a millisecond and the DateTime kind are not carried over to the copy.
            return new DateTime(
                dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second,
                dateTime.Millisecond);
        }

        /// <summary>
        /// Start of year date
        /// </summary>
        /// <param name="seed">Seed date</param>
        internal static DateTime StartOfYear(DateTime seed)
        {
            // Goes back to day 1 first; for 2023-03-31 this gives 2023-03-01, then the month step
            // gives 2023-01-01.
            seed = seed.AddDays(-(seed.Day - 1));
            // Time of day is kept, so 2023-03-31 14:00 becomes 2023-01-01 14:00.
            seed = seed.AddMonths(-(seed.Month - 1));
            return seed;
        }
    }
}
