/*
 * Describes configuration access: typed app settings with or without a default value, writing
 * single or bulk settings, and reloading them. It also covers connection strings and provider
 * names, typed sections read from this or another executable's configuration, protection of
 * connection strings, and machine transaction timeouts.
 */
using System;
using System.Collections.Generic;

namespace Ixledor.Common.Lib.Infrastructure.Configuration
{
    public interface IConfigurationManager
    {
        T GetAppSetting<T>(string key, T defaultValue);

        T GetAppSetting<T>(string appSettingKey);

        void SetAppSetting(string key, object value);

        void SetAppSetting(IDictionary<string, object> settingDictionary);

        void RefreshAppSettings();

        string GetConnectionString(string name);

        string GetProviderName(string name);

        T GetSection<T>(string sectionName);

        T GetConfigurationSectionForExe<T>(string executablePathAndFileName, string sectionName);

        T GetConnectionStringSectionForExe<T>(string executablePathAndFileName);

        T OpenExeConfiguration<T>(string executablePathAndName);

        /// <summary>
        /// Protect and unprotect default to the same provider name, so a pair of calls with no
        /// arguments uses one provider.
        /// </summary>
        bool ProtectConnectionStrings(string providerClass = "DataProtectionConfigurationProvider");

        bool UnprotectConnectionStrings(string providerClass = "DataProtectionConfigurationProvider");

        void SetTransactionsMachineSettingsMaxTimeout();
        bool RunWithTransactionsMachineSettingsMaxTimeout(Func<bool> commitActions);
    }
}
