/*
 * Stores license data for the license managers that derive from it. The single helper writes a
 * signature and license body into the shared global settings, stamps the local retrieval time, and
 * then commits the license data and license metadata settings.
 */
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using System;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Abstract class to wrap common functionality of both license managers
    /// </summary>
    public abstract class BaseLicenseManager
    {
        protected BaseLicenseManager(IGlobalSettingManager globalSettingManager)
        {
            GlobalSettingManager = globalSettingManager;
        }

        protected IGlobalSettingManager GlobalSettingManager { get; }


        /// <summary>
        /// Returns true once both commits have run. An exception from either commit propagates to
        /// the caller.
        /// </summary>
        protected bool UpdateGlobalSettingDramevioLicenseData(string signature, string license)
        {
            GlobalSettingManager.DramevioLicenseData.Signature = signature;
            GlobalSettingManager.DramevioLicenseData.License = license;
            GlobalSettingManager.DramevioLicenseMetadata.LastRetrieved = DateTime.Now;

            //Commit licence updates
            GlobalSettingManager.CommitSetting(SettingKeys.DramevioLicenseData);
            GlobalSettingManager.CommitSetting(SettingKeys.DramevioLicenseMetadata);

            return true;
        }
    }
}
