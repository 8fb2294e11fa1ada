/*
 * Wraps System.Configuration for typed app settings, connection strings and sections, plus writes
 * to the running executable's config file. Reads go through ConfigurationManager.AppSettings and
 * CastAppSetting, which converts the string value to the requested type. SetAppSetting and the
 * connection-string protection methods open the exe config, or the web config inside a web app,
 * and save it back. The transaction helpers clear the read-only flag on the system.transactions
 * machine settings by reflection so MaxTimeout can be changed at run time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Transactions;
using System.Transactions.Configuration;
using System.Web;
using System.Web.Configuration;

namespace Ixledor.Common.Lib.Infrastructure.Configuration
{
    public class ConfigurationManagerWrapper : IConfigurationManager
    {
        // appsettings
        public T GetAppSetting<T>(string key, T defaultValue)
        {
            try
            {
                // The cast runs before the null test, so an unconvertible value falls back to
                // defaultValue. Only InvalidCastException is caught, though, so format and enum
                // parse errors still reach the caller.
                var result = CastAppSetting<T>(key);

                return ConfigurationManager.AppSettings[key] == null ? defaultValue : result;
            }
            catch (InvalidCastException)
            {
                return defaultValue;
            }
        }

        public T GetAppSetting<T>(string key)
        {
            // No fallback here: a missing key gives default(T), and any conversion error
            // propagates.
            return CastAppSetting<T>(key);
        }

        public void SetAppSetting(string key, object value)
        {
            SetAppSetting(new Dictionary<string, object> {{key, value}});
        }

        public void SetAppSetting(IDictionary<string, object> settingDictionary)
        {
            // Config path is the base directory plus the AppDomain friendly name, with any
            // ".vshost" text removed from the name.
            var exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                AppDomain.CurrentDomain.FriendlyName.Replace(".vshost", ""));

            var configuration = ConfigurationManager.OpenExeConfiguration(exePath);
            var appSettingsSection = configuration.GetSection("appSettings") as AppSettingsSection;
            if (appSettingsSection == null)
            {
                return;
            }
            foreach (var setting in settingDictionary)
            {
                // Remove then Add replaces an existing key instead of adding a second value; each
                // value is stored as its ToString text.
                appSettingsSection.Settings.Remove(setting.Key);
                appSettingsSection.Settings.Add(setting.Key,setting.Value.ToString());
            }
            // ForceSave writes the section even when the framework sees no change.
            // ConfigurationManager.AppSettings may keep serving old values until
            // RefreshAppSettings is called.
            appSettingsSection.SectionInformation.ForceSave = true;
            configuration.Save(ConfigurationSaveMode.Minimal);
        }

        public void RefreshAppSettings()
        {
            ConfigurationManager.RefreshSection("appSettings");
        }

        public string GetConnectionString(string name)
        {
            // An unknown name gives null.
            return ConfigurationManager.ConnectionStrings[name]?.ConnectionString;
        }

        public string GetProviderName(string name)
        {
            return ConfigurationManager.ConnectionStrings[name].ProviderName;
        }

        public T GetSection<T>(string sectionName)
        {
            return (T) ConfigurationManager.GetSection(sectionName);
        }

        public T GetConfigurationSectionForExe<T>(string executablePathAndFileName, string sectionName)
        {
            // The cast through object lets any T be requested; a mismatched T throws
            // InvalidCastException.
            return (T) (object) ConfigurationManager.OpenExeConfiguration(executablePathAndFileName)
                .GetSection(sectionName);
        }

        public T GetConnectionStringSectionForExe<T>(string executablePathAndFileName)
        {
            return (T) (object) ConfigurationManager.OpenExeConfiguration(executablePathAndFileName).ConnectionStrings;
        }

        public T OpenExeConfiguration<T>(string executablePathAndName)
        {
            return (T) (object) ConfigurationManager.OpenExeConfiguration(executablePathAndName);
        }

        public bool ProtectConnectionStrings(string providerClass = "DataProtectionConfigurationProvider")
        {
            return ToggleConnectionStringsProtection(providerClass, true);
        }

        public bool UnprotectConnectionStrings(string providerClass = "DataProtectionConfigurationProvider")
        {
            return ToggleConnectionStringsProtection(providerClass, false);
        }

        // transactions
        public void SetTransactionsMachineSettingsMaxTimeout()
        {
            // Sets MaxTimeout to TimeSpan.MaxValue on the in-memory section of this process;
            // nothing is saved to a file.
            var machineSettingsSection = GetMachineSettingsSectionEditable();
            machineSettingsSection.MaxTimeout = TimeSpan.MaxValue;
        }

        /// <summary>
        /// Raises MaxTimeout to 60 minutes only while commitActions runs. The finally block
        /// restores the earlier value even if it throws, and the actions' result is returned.
        /// </summary>
        public bool RunWithTransactionsMachineSettingsMaxTimeout(Func<bool> commitActions)
        {
            var machineSettingsSection = GetMachineSettingsSectionEditable();

            var orginalMaxTimeout = machineSettingsSection.MaxTimeout;

            try
            {
                machineSettingsSection.MaxTimeout = new TimeSpan(0, 0, 60, 0);
                return commitActions();
            }
            finally
            {
                machineSettingsSection.MaxTimeout = orginalMaxTimeout;
            }
        }

        /// <summary>
        /// A missing key gives default(T). A Guid uses Guid.Parse, and an enum uses Enum.Parse on a
        /// name or numeric text, case-sensitive. Anything else uses Convert.ChangeType, so "15"
        /// read as int gives 15 and "true" read as bool gives true.
        /// </summary>
        private static T CastAppSetting<T>(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                return default(T);
            }

            if (typeof(T) == typeof(Guid))
            {
                return (T) (object) Guid.Parse(value);
            }

            if (typeof(T).IsEnum)
            {
                return (T) Enum.Parse(typeof(T), value.ToString());
            }

            return (T) Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// Returns the shared system.transactions/machineSettings section with its read-only flag
        /// cleared, so callers can change MaxTimeout in place.
        /// </summary>
        private static MachineSettingsSection GetMachineSettingsSectionEditable()
        {
            // Get the current MachineSettingsSection representing the 
            // "system.transactions/machineSettings" configuration
            var machineSettingsSection = (MachineSettingsSection) ConfigurationManager.GetSection(
                "system.transactions/machineSettings");

            // Change the element's internal _bReadOnly flag to false
            var readOnlyFieldInfo = typeof(ConfigurationElement).GetField("_bReadOnly",
                BindingFlags.NonPublic | BindingFlags.Instance);
            // If the private field is not found, the section is returned unchanged and still
            // read-only.
            if (readOnlyFieldInfo != null)
            {
                readOnlyFieldInfo.SetValue(machineSettingsSection, false);
            }

            return machineSettingsSection;
        }

        private static bool ToggleConnectionStringsProtection(string providerClass, bool protect)
        {
            var changesCommited = false;

            // Only the two built-in protected-configuration providers are accepted; any other name
            // throws before any file is opened.
            if (providerClass != "DataProtectionConfigurationProvider" &&
                providerClass != "RSAProtectedConfigurationProvider")
            {
                throw new NotSupportedException(providerClass);
            }
            try
            {
                System.Configuration.Configuration configuration;
                // A non-null AppDomainAppId means the code runs in an ASP.NET application, so the
                // site root web config is edited instead of the exe config.
                if (HttpRuntime.AppDomainAppId != null)
                {
                    configuration = WebConfigurationManager.OpenWebConfiguration("~");
                }
                else
                {
                    var exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                        AppDomain.CurrentDomain.FriendlyName.Replace(".vshost", ""));

                    configuration = ConfigurationManager.OpenExeConfiguration(exePath);
                }

                var section = configuration.GetSection("connectionStrings") as ConnectionStringsSection;
                if (section != null)
                {
                    // Locked sections are left alone, and the method then returns false.
                    if (!section.ElementInformation.IsLocked && !section.SectionInformation.IsLocked)
                    {
                        // Nothing is done if the section is already in the requested state, so
                        // repeat calls return false.
                        if (protect)
                        {
                            if (!section.SectionInformation.IsProtected)
                            {
                                changesCommited = true;
                                section.SectionInformation.ProtectSection(providerClass);
                            }
                        }
                        else
                        {
                            if (section.SectionInformation.IsProtected)
                            {
                                changesCommited = true;
                                section.SectionInformation.UnprotectSection();
                            }
                        }
                    }

                    if (changesCommited)
                    {
                        section.SectionInformation.ForceSave = true;
                        configuration.Save(ConfigurationSaveMode.Minimal);
                    }
                }
            }
            catch
            {
                // Any failure while opening, toggling or saving reports false instead of throwing,
                // including a save that fails after the flag was set.
                changesCommited = false;
            }
            return changesCommited;
        }
    }
}
