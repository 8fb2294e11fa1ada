using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Utilities.BusinessLogic;
using System;
using System.IO;
using System.Net.Http;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Handles all access to Ixledor's licensing Api. Exposes methods allowing an Ixledor API connection to be established to do the following :
    /// 1. Get licensing information from Ixledor's Licensing Api.
    /// 2. Get licensing information from a file, string or other source.
    /// </summary>
    public class LicenseManager : BaseLicenseManager, ILicenseManager
    {
        private readonly IIxledorHttpClientWrapper _httpClient;
        /// <summary>
        /// Created on first use and then reused, so connection state such as IsConnected lasts for
        /// the life of this manager.
        /// </summary>
        private IIxledorApiClientManager _ixledorApiClientManager;

        public LicenseManager(IIxledorHttpClientWrapper httpClient, IGlobalSettingManager globalSettingManager) 
            : base(globalSettingManager)
        {
            _httpClient = httpClient;
        }


        #region Private Properties

        /// <summary>
        /// Ixledor API client.
        /// </summary>
        private IIxledorApiClientManager IxledorApiClientManager => _ixledorApiClientManager ??
                                                        (_ixledorApiClientManager = new BusinessLogic.IxledorApi.v1.IxledorApiClientManager(_httpClient, GlobalSettingManager));

        #endregion

        #region API Methods

        /// <summary>
        /// Licence retrieval does not go through the connected-state check used by the other API
        /// requests, so it does not need Connect first.
        /// </summary>
        public bool GetLicensesFromIxledorApi()
        {
            return IxledorApiClientManager.GetAndUpdateLicenseData();
        }

        #endregion

        #region Non-api Methods

        public bool GetLicensesFromFile(string fileName)
        {
            // Reads the whole file at once. IO exceptions pass straight to the caller.
            var fileString = File.ReadAllText(fileName);
            return GetLicensesFromString(fileString);
        }

        public bool GetLicensesFromString(string fileContent)
        {
            // Splits on both CR and LF and drops empty entries, so CRLF and LF files both work and
            // blank lines are ignored. For example, "sig\r\n\r\nlic\r\n" gives ["sig", "lic"].
            var split = fileContent.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            // There must be exactly two non-empty lines: the signature first, then the licence.
            // Anything else throws before any setting is changed.
            if (split.Length != 2) //2 new lines, 1 for the license and 1 for the signature.
            {
                throw new ArgumentException("License file not in the correct format. No new license data will be added to the database.");
            }

            var signature = split[0];
            var license = split[1];

            // Verification runs before the settings are written, so a pair that fails verification
            // is never stored.
            if (!LicenseHelper.VerifyLicense(signature, license))
            {
                throw new ArgumentException("The license signature does not verify. No new license data will be added to the database.");
            }

            //update the settings
            return UpdateGlobalSettingDramevioLicenseData(signature, license);
        }

        public void UpdateCustomerHostingEnvironmentType()
        {
            IxledorApiClientManager.UpdateCustomerHostingEnvironmentType();
        }

        #endregion

    }
}
