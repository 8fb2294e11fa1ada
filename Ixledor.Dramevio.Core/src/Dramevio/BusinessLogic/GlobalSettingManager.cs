/*
 * Loads, caches and exposes the global settings rows. Plain values go through typed properties,
 * and settings that hold serialised objects are turned into live objects. Each object-valued
 * setting is deserialised on first read. If its text is empty or fails to parse, a default object
 * is written back, all pending global changes are committed and the file cache is rewritten. After
 * that, the object's Changed event reserialises it into the setting's current value, so edits
 * persist only when a commit follows, except where a handler commits itself. The file cache is
 * used only after SetApplicationDataManager has supplied a manager, and several values are
 * encrypted with a helper keyed by CryptoKeyGuid.
 */
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Common.Lib.Types;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.BusinessObjects.JobBoard;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Licensing;
using Ixledor.Dramevio.Lib.Settings;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using ProxySettings = Ixledor.Common.Lib.Infrastructure.Net.ProxySetting;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Every constructor path fixes the base class to the global setting type, so each GetCurrent
    /// and SetCurrent call below addresses global rows. The base class owns the row store, the
    /// commit calls and the lazy-load hook that RunLazyLoading fills.
    /// </summary>
    public class GlobalSettingManager : BaseSettingManager<GlobalSettingId>, IGlobalSettingManager
    {
        #region Private Members

        /// <summary>
        /// Source of the settings file cache and of the server clock. It is null until
        /// SetApplicationDataManager runs; while null, RunLazyLoading reads straight from the
        /// database and UpdateCache returns at once.
        /// </summary>
        private IApplicationDataManager _applicationDataManager;

        /// <summary>
        /// Created on first use by the BinaryDataHelper property from CryptoKeyGuid and then kept
        /// for this instance, so assigning CryptoKeyGuid later does not rebuild it.
        /// </summary>
        private IBinaryDataHelper _binaryDataHelper;
        /// <summary>
        /// Loaded once from its JSON setting by InitialisePermissionOverrdeSettingsCollection; no
        /// Changed handler is attached to this object.
        /// </summary>
        private IPermissionOverrideSettingCollection _permissionOverrideSettingCollection;

        #region Global Collection Properties - These Properties have serializable complex objects

        // Global Collections
        private IGlobalSettingEmail _globalSettingEmail;
        /// <summary>
        /// Each collection field stays null until its property is first read; the matching
        /// Initialise method fills it and attaches its handler. The null check at the top of each
        /// Initialise method keeps a handler from being attached twice.
        /// </summary>
        private IGlobalSettingPersonalData _globalSettingPersonalData;
        private IGlobalSettingApplicant _globalSettingApplicant;
        private IGlobalSettingCompany _globalSettingCompany;
        private IGlobalSettingCompliance _globalSettingCompliance;
        private IGlobalSettingContact _globalSettingContact;
        private IGlobalSettingData _globalSettingData;
        private IGlobalSettingDaxtraCvXtractor _globalSettingDaxtraCvXtractor;
        private IGlobalSettingDefaults _globalSettingDefaults;
        private IGlobalSettingDistributionGroups _globalSettingDistributionGroups;
        private IGlobalSettingFormats _globalSettingFormats;
        private IGlobalSettingGeneral _globalSettingGeneral;
        private IGlobalSettingOpenAi _globalSettingOpenAi;
        /// <summary>
        /// Shared by the IdAssignment and IdAssignments properties, which both return this same
        /// object.
        /// </summary>
        private IGlobalSettingIdAssignment _idAssignment;
        private IGlobalSettingJob _globalSettingJob;
        private IGlobalSettingOffice _globalSettingOffice;
        private IGlobalSettingAccounting _globalSettingAccounting;
        private IGlobalSettingDataProtection _dataProtectionSettings;
        private IGlobalSettingGeoLocation _globalSettingGeoLocation;
        private IGlobalSettingPlacement _globalSettingPlacement;
        private IGlobalSettingRanges _globalSettingRanges;

        /// <summary>
        /// License lines read from the license-data JSON setting; its Changed event feeds
        /// GlobalSettingJsonChanged, and ReloadLicenseData detaches it and builds a replacement.
        /// </summary>
        private IDramevioLicenseData _dramevioLicenseData;
        /// <summary>
        /// License metadata, read from either plain or encrypted text and always written back
        /// encrypted by GlobalSettingJsonChanged.
        /// </summary>
        private IDramevioLicenseMetadata _dramevioLicenseMetadata;

        /// <summary>
        /// Proxy settings deserialised from the JSON text in the proxy configuration setting; text
        /// that fails to parse is replaced by a default object, which is then committed.
        /// </summary>
        private ProxySettings _proxyConfiguration;

        #endregion Global Collection Properties - These Properties have serializable complex objects

        #region Global Properties - These properties act differently because they are created by this class

        /// <summary>
        /// Server clock value captured when the ServerDateTime setter runs; it is not advanced
        /// afterwards, so it stands for that single moment.
        /// </summary>
        private DateTime _serverDateTime;

        #endregion Global Properties - These properties act differently because they are created by this class

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// The parameterless path builds a default data-access object and adaptor and names
        /// write-through mode explicitly instead of passing null.
        /// </summary>
        public GlobalSettingManager() : this(new SettingDao(), new SettingAdaptor(), ManagerOptionMode.WriteThrough) { }

        /// <summary>
        /// Builds the data-access object over the given data proxy; a null mode is passed on
        /// unchanged to the base class.
        /// </summary>
        public GlobalSettingManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new SettingDao(dataProxy), new SettingAdaptor(), managerOptionMode) { }

        /// <summary>
        /// Same as the previous overload, but it also forwards a user proxy; ActiveLicenses and
        /// UpdateCloudData read login details from it.
        /// </summary>
        public GlobalSettingManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new SettingDao(dataProxy), new SettingAdaptor(), managerOptionMode, userProxy) { }

        /// <summary>
        /// Every other constructor ends here. Passing the global setting type to the base class is
        /// what ties all the value accessors in this class to global rows.
        /// </summary>
        public GlobalSettingManager(ISettingDao dao, ICommonWorkspaceAdaptor<ISetting, ISettingSelectDto, ISettingDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, SettingType.Global, adaptor, managerOptionMode, userProxy) { }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Set the transient GlobalSettings.UpdateInProgress and commit it
        /// </summary>
        /// <param name="isUpdateInProgress">New value to be committed</param>
        public void SetUpdateInProgress(bool isUpdateInProgress)
        {
            // Only this one setting is committed; any other pending global changes stay
            // uncommitted.
            SetCurrentBooleanValue(SettingType.Global, GlobalSettingId.UpdateProcessInProgress, isUpdateInProgress);
            CommitSetting((int)GlobalSettingId.UpdateProcessInProgress);
        }

        /// <summary>
        /// Loads every global row through the base Select; RunLazyLoading uses this on its
        /// cache-miss path.
        /// </summary>
        public ICollection<ISetting> Select()
        {
            return Select(SettingType.Global);
        }

        /// <summary>
        /// Supplies the cache and clock manager. Call this before the first settings read if the
        /// file cache should be used, because RunLazyLoading checks for the manager when it runs.
        /// </summary>
        public void SetApplicationDataManager(IApplicationDataManager applicationDataManager)
        {
            _applicationDataManager = applicationDataManager;
            // Assigning ServerDateTime also stamps LocalDateTime with the local clock, so
            // TimeZoneDifference is measured at this call.
            ServerDateTime = GetServerDateTime();
        }

        /// <summary>
        /// True only when userId is non-zero and appears in the administrator list of the
        /// id-assignment settings. Reading IdAssignments may itself create, commit and cache a
        /// default id-assignment object if none is stored.
        /// </summary>
        public bool IsAdministrator(int userId)
        {
            // Zero is treated as no user and never matches, even if zero appears in the list.
            if (userId == 0)
            {
                return false;
            }

            // A null or empty list means no user has administrator rights, so every non-zero id
            // gets false.
            var administratorUserIdList = IdAssignments.AdministratorUserIdList;

            // No specific user has been marked as having Administrator rights
            if (administratorUserIdList == null || administratorUserIdList.Count == 0)
                return false;

            // Linear scan that stops at the first match; duplicate ids in the list do not change
            // the result.
            foreach (var administratorUserId in administratorUserIdList)
            {
                if (administratorUserId == userId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a collection of all of the currently active drameVio licenses...
        /// </summary>
        public ICollection<IDramevioLicense> ActiveLicenses()
        {
            // A new list is returned on every call, and it stays empty in each no-license case
            // below, so callers can change the list itself without touching stored data.
            IList<IDramevioLicense> activeLicenseList = new List<IDramevioLicense>();

            // no login means no license
            if (UserProxy.LoginCredentials == null) return activeLicenseList;

            // Uses the loaded object if there is one; otherwise the license-data property loads
            // it, giving an empty object when the stored JSON text is empty.
            IDramevioLicenseData dramevioLicenseData = _dramevioLicenseData ?? DramevioLicenseData;

            // no license lines means no license
            if (dramevioLicenseData.LicenseLines == null) return activeLicenseList;

            // get those that are deemed active...
            foreach (IDramevioLicense dramevioLicense in dramevioLicenseData.LicenseLines)
                if (dramevioLicense.IsCurrentlyActive(UserProxy.LoginCredentials.ServerName, UserProxy.LoginCredentials.DatabaseName)) activeLicenseList.Add(dramevioLicense);

            // Each line judges its own activity from the login's server name and database name, so
            // the same stored lines can give different results on different connections.
            return activeLicenseList;
        }

        /// <summary>
        /// Count is the sum of the associated available licenses....
        /// </summary>
        public int ActiveLicenseCount(DramevioProductId dramevioProductId)
        {
            // Sums LicenseCount over active lines whose product id equals the GUID mapped from the
            // given product. For example, two active lines for that product with counts 5 and 3
            // give 8, and no matching line gives 0, since Sum over an empty sequence is zero. The
            // mapping helper runs once per active line.
            return ActiveLicenses().Where(li => li.ProductId == LicenseHelper.GetLicenseGuidByProductId(dramevioProductId)).Sum(line => line.LicenseCount);
        }
        
        public ICollection<DramevioApiPermissionGroup> GetDramevioApiPermissionGroups()
        {
            // Groups are derived from active lines only, so they follow the same login and
            // activity rules as ActiveLicenses and are empty when there is no login.
            return LicenseHelper.GetDramevioApiPermissionGroups(ActiveLicenses());
        }

        /// <summary>
        /// Discards the loaded license object and builds a new one from the setting's current text.
        /// </summary>
        public void ReloadLicenseData()
        {
            if (_dramevioLicenseData != null)
            {
                // The handler is removed first, so a raise of Changed on the discarded object
                // afterwards cannot write its JSON back into the setting.
                _dramevioLicenseData.Changed -= GlobalSettingJsonChanged;
                _dramevioLicenseData = null;
            }

            // This rebuilds from the current setting value. Callers that held the old
            // IDramevioLicenseData keep a stale, detached copy.
            InitialiseDramevioLicenseDataProperties();
        }

        /// <summary>
        /// Stores the cloud host and port from an internet login and commits, but only when they
        /// differ from what is stored.
        /// </summary>
        public void UpdateCloudData(ICredential credential)
        {
            // Both values are compared case-insensitively as text. A null stored port gives null
            // from the conditional access and matches only a null UrlPort. For example, a stored
            // port of 443 on the same host as the login, with UrlPort "443", returns here without
            // a commit.
            if (!credential.LoginUsingInternet ||
                (string.Equals(CloudHost, credential.LoginUrl, StringComparison.InvariantCultureIgnoreCase) && 
                string.Equals(CloudPort?.ToString(), credential.UrlPort, StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            try
            {
                // The host is assigned before the port is parsed.
                CloudHost = credential.LoginUrl;
                // If UrlPort is not an integer, int.Parse throws, CommitAll is skipped and the
                // error is only logged. The host assigned on the previous line stays in the
                // current value.
                CloudPort = int.Parse(credential.UrlPort);
                // Commits every pending global change, not only the two cloud values.
                CommitAll();
            }
            catch (Exception exc)
            {
                Log.Exception(exc);
            }
        }
        
        public ISetting BespokeSettingSelect(int settingId)
        {
            // Goes past the loaded rows to the data-access object, which must be an ISettingDao
            // for the cast to succeed; the adaptor converts the result to ISetting.
            return RunToAdaptor(() => ((ISettingDao)Dao).BespokeSettingSelect(settingId));   
        }
        
        #endregion Public Methods

        #region BaseSettingManager Implementation

        /// <summary>
        /// Called by the base class to fill its rows. With no application data manager it reads
        /// from the database. With one, it tries the cache file first and falls back to the
        /// database, rewriting the cache after a database load.
        /// </summary>
        protected override void RunLazyLoading()
        {
            if (_applicationDataManager == null)
            {
                // Load the Global SettingsData from the database...
                Select(SettingType.Global);
            }
            else
            {
                // Load the Global SettingsData from the cache file, if possible, else from the database...
                var settingTypeValue = SettingType.Global.ToString();

                // Starts empty so that a failed or skipped read leaves nothing to add.
                List<ISetting> settingList = new List<ISetting>();
                // Any non-empty reason rejects the cache; the text only serves as that flag.
                var cacheValidityReason = string.Empty;
                
                if (_applicationDataManager.IsCacheAvailable(DramevioTableId.SettingGlobal, settingTypeValue))
                {
                    try
                    {
                        // The file is deserialised as the concrete Setting type and then viewed as
                        // ISetting for the base store.
                        settingList = _applicationDataManager.DeserialiseItemsFromFile<Setting>(DramevioTableId.SettingGlobal, settingTypeValue).ToList<ISetting>();
                    }
                    catch (Exception e)
                    {
                        // On failure settingList stays empty, so the validity check below finds
                        // nothing; the reason recorded here alone forces the database load.
                        Log.MissingConfigurationSetting("Failed to load global cache file : " + e.Message);
                        cacheValidityReason = e.Message;
                    }

                    // One bad row rejects the whole file: any setting with empty formatted text or
                    // no data type sends the load to the database. An empty list passes this
                    // check.
                    if (settingList.Any(x => string.IsNullOrEmpty(x.FormattedValueString) || x.DataType == DramevioDataType.None)) 
                    {
                        Log.MissingConfigurationSetting("Failed to decode global cache file - Invalid data type");
                        cacheValidityReason = "Invalid data type";
                    }
                }
                else
                {
                    // With no cache file the load always goes to the database, and that load then
                    // creates the file.
                    cacheValidityReason = "No File Found";
                }

                // After a database load the cache is rewritten from the fresh rows so the next
                // load can use it; cached rows are added directly only when the file passed every
                // check.
                if (!string.IsNullOrEmpty(cacheValidityReason))
                {
                    // Load from the DB...
                    Select();
                    // ...and cache it
                    UpdateCache();
                }
                else
                {
                    // Adds the cached rows to the base store without any database read.
                    base.AddItems(settingList);
                }
            }
        }
        
        #endregion BaseSettingManager Implementation

        #region IGlobalSettingsManager Implementation

        #region Global Properties that are complex

        /// <summary>
        /// Empty text gives a new empty license object; any other text is deserialised, and a parse
        /// error is not caught here, so it reaches the caller of DramevioLicenseData or
        /// ReloadLicenseData.
        /// </summary>
        private void InitialiseDramevioLicenseDataProperties()
        {
            if (string.IsNullOrEmpty(DramevioLicenseDataJson))
                _dramevioLicenseData = new DramevioLicenseData();
            else
            {
                _dramevioLicenseData = JsonConvertHelper.Deserialise<DramevioLicenseData>(DramevioLicenseDataJson);
            }

            // Removing before adding leaves exactly one subscription of this handler, even if the
            // object was already subscribed.
            _dramevioLicenseData.Changed -= GlobalSettingJsonChanged;
            _dramevioLicenseData.Changed += GlobalSettingJsonChanged;
        }

        /// <summary>
        /// Empty text gives a new object. Text containing an opening brace is read as plain JSON,
        /// and any other text is decrypted with BinaryDataHelper before deserialising. Because
        /// GlobalSettingJsonChanged always writes the encrypted form, a plain value is stored
        /// encrypted after the object's first change.
        /// </summary>
        private void InitialiseDramevioLicenseMetadataProperties()
        {
            if (string.IsNullOrEmpty(DramevioLicenseMetadataJson))
                _dramevioLicenseMetadata = new DramevioLicenseMetadata();
            else if (DramevioLicenseMetadataJson.Contains("{"))
                _dramevioLicenseMetadata = JsonConvertHelper.Deserialise<DramevioLicenseMetadata>(DramevioLicenseMetadataJson);
            else
                _dramevioLicenseMetadata = JsonConvertHelper.DencryptAndDeserialise<DramevioLicenseMetadata>(BinaryDataHelper, DramevioLicenseMetadataJson);

            // Same remove-then-add step as for the license data, so the shared handler is attached
            // only once.
            _dramevioLicenseMetadata.Changed -= GlobalSettingJsonChanged;
            _dramevioLicenseMetadata.Changed += GlobalSettingJsonChanged;
        }

        /// <summary>
        /// Empty text gives a default object without writing anything back. Text that fails to
        /// parse is logged and replaced: the default object's JSON goes into the setting, every
        /// pending global change is committed and the file cache is rewritten.
        /// </summary>
        private void InitialiseProxyConfigurationProperty()
        {
            // Empty XML String = new object
            if (String.IsNullOrEmpty(ProxyConfigurationXml))
            {
                _proxyConfiguration = new ProxySettings();
            }
            // If deserialization FAILS - Create a log entry, create a dummy object, OVERWRITE whatever was there
            else
            {
                try
                {
                    _proxyConfiguration = JsonConvertHelper.Deserialise<ProxySettings>(ProxyConfigurationXml);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Proxy Settings object : " + e.Message);
                    _proxyConfiguration = new ProxySettings();
                    // The setting is written directly here because no Changed handler is attached
                    // to the proxy object at this point.
                    SetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorProxyConfiguration, JsonConvertHelper.Serialise(_proxyConfiguration));
                    // CommitAll commits every pending global change, not only the proxy setting;
                    // UpdateCache then copies the committed rows to the file cache.
                    CommitAll();
                    UpdateCache();
                }
            }
        }

        /// <summary>
        /// Shared handler for objects whose Changed event carries a setting id instead of
        /// EventArgs. The id chooses the target setting, and the sender is cast to the matching
        /// concrete type, so a mismatched pair throws InvalidCastException. Unlisted ids are
        /// ignored, and values are only set, not committed.
        /// </summary>
        private void GlobalSettingJsonChanged(object sender, GlobalSettingId globalSettingId)
        {
            switch (globalSettingId)
            {
                case GlobalSettingId.DramevioLicenseDataJson:
                    // License data is stored as plain JSON.
                    DramevioLicenseDataJson = JsonConvertHelper.Serialise((DramevioLicenseData) sender);
                    break;
                
                case GlobalSettingId.DramevioLicenseMetadataJson:
                    // Metadata is always stored encrypted with BinaryDataHelper, whichever form it
                    // was read in.
                    DramevioLicenseMetadataJson = JsonConvertHelper.SerialiseAndEncrypt(BinaryDataHelper, (DramevioLicenseMetadata) sender);
                    break;
                
                case GlobalSettingId.IxledorProxyConfiguration:
                    // Writes the proxy object as JSON through ProxyConfigurationXml, the same
                    // setting that InitialiseProxyConfigurationProperty reads.
                    ProxyConfigurationXml = JsonConvertHelper.Serialise((ProxySettings) sender);
                    break;
            }
        }

        #endregion Global Properties that are complex

        #region Global Collections

        /// <summary>
        /// Pattern shared by each collection Initialise method: return if already loaded; otherwise
        /// deserialise the stored JSON. On empty text or a logged parse error, create a default,
        /// write it into the setting by calling the handler directly, commit all pending global
        /// changes and rewrite the cache. Finally, subscribe the handler so later edits reserialise
        /// the object.
        /// </summary>
        private void InitialiseEmailSettings()
        {
            if (_globalSettingEmail != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Email);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    // If this throws, the field stays null and the default path below replaces the
                    // stored text at once through CommitAll, so unreadable content is overwritten
                    // rather than kept.
                    _globalSettingEmail = JsonConvertHelper.Deserialise<GlobalSettingEmail>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Email Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingEmail == null)
            {
                _globalSettingEmail = new GlobalSettingEmail();
                // The field is assigned before this call, so the handler's sender check passes,
                // and its read of the Email property returns this object instead of starting
                // initialisation again. The handler ignores its EventArgs argument, so null is
                // passed.
                GlobalSettingsEmailChanged(_globalSettingEmail, null);
                CommitAll();
                // UpdateCache runs after CommitAll so the cache file holds the value just
                // committed; without an application data manager it does nothing.
                UpdateCache();
            }
            // The handler is subscribed only after the default has been written and committed, so
            // that first write is not repeated through the event.
            _globalSettingEmail.Changed += GlobalSettingsEmailChanged;
        }

        /// <summary>
        /// Same load, default and subscribe steps as InitialiseEmailSettings, applied to the
        /// personal-data JSON setting.
        /// </summary>
        private void InitialisePersonalDataSettings()
        {
            if (_globalSettingPersonalData != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.PersonalDataSettingsJson);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingPersonalData = JsonConvertHelper.Deserialise<GlobalSettingPersonalData>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Personal Data Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingPersonalData == null)
            {
                _globalSettingPersonalData = new GlobalSettingPersonalData();
                GlobalSettingsPersonalDataChanged(_globalSettingPersonalData, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingPersonalData.Changed += GlobalSettingsPersonalDataChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the applicant JSON setting.
        /// </summary>
        private void InitialiseApplicantSettings()
        {
            if (_globalSettingApplicant != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Applicant);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingApplicant = JsonConvertHelper.Deserialise<GlobalSettingApplicant>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Applicant Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingApplicant == null)
            {
                _globalSettingApplicant = new GlobalSettingApplicant();
                GlobalSettingsApplicantChanged(_globalSettingApplicant, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingApplicant.Changed += GlobalSettingsApplicantChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the company JSON setting.
        /// </summary>
        private void InitialiseCompanySettings()
        {
            if (_globalSettingCompany != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Company);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingCompany = JsonConvertHelper.Deserialise<GlobalSettingCompany>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Company Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingCompany == null)
            {
                _globalSettingCompany = new GlobalSettingCompany();
                GlobalSettingsCompanyChanged(_globalSettingCompany, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingCompany.Changed += GlobalSettingsCompanyChanged;
        }

        /// <summary>
        /// Loads compliance settings like the other collections, then overlays each compliance
        /// level with the value held in its own integer setting, so those integer settings win over
        /// the levels inside the JSON.
        /// </summary>
        private void InitialiseComplianceSettings()
        {
            if (_globalSettingCompliance != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Compliance);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingCompliance = JsonConvertHelper.Deserialise<GlobalSettingCompliance>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Compliance Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingCompliance == null)
            {
                _globalSettingCompliance = new GlobalSettingCompliance();
                GlobalSettingsComplianceChanged(_globalSettingCompliance, null);
                CommitAll();
                UpdateCache();
            }

            // These assignments run before the handler is attached below, so they cannot
            // reserialise the object even if they raise Changed. On the default path the handler
            // has just written the default levels into the integer settings, and they are read
            // straight back.
            _globalSettingCompliance.CompliantLevelJobCvSendLimit = GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelJobCvSendLimit);
            // Each stored int is cast to CompliantLevel without a range check, so a number outside
            // the enum's members comes through as an unnamed value.
            _globalSettingCompliance.CompliantLevelCompanyCreditCheck = (CompliantLevel) GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelCompanyCreditCheck);
            _globalSettingCompliance.CompliantLevelCompanyTerms = (CompliantLevel) GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelCompanyTerms);
            _globalSettingCompliance.CompliantLevelCompanyContract = (CompliantLevel) GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelCompanyContract);
            _globalSettingCompliance.CompliantLevelPersonBankDetails = (CompliantLevel) GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelPersonBankDetails);
            _globalSettingCompliance.CompliantLevelPersonVisa = (CompliantLevel) GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelPersonVisa);
            _globalSettingCompliance.CompliantLevelPlacementConflict = (CompliantLevel) GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelPlacementConflict);
            _globalSettingCompliance.CompliantLevelPlacementHistory = (CompliantLevel) GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelPlacementHistory);
            _globalSettingCompliance.CompliantLevelJobReferenceMonths = (CompliantLevel) GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelJobReferenceMonths);
            _globalSettingCompliance.CompliantLevelJobReferenceNumber = (CompliantLevel) GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelJobReferenceNumber);
            // Falls back to false when the setting has no value.
            _globalSettingCompliance.IsComplianceSampleDataCreated = GetCurrentBooleanValue(SettingType.Global, GlobalSettingId.IsComplianceSampleDataCreated, false);
            _globalSettingCompliance.Changed += GlobalSettingsComplianceChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the contact JSON setting.
        /// </summary>
        private void InitialiseContactSettings()
        {
            if (_globalSettingContact != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Contact);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingContact = JsonConvertHelper.Deserialise<GlobalSettingContact>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Contact Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingContact == null)
            {
                _globalSettingContact = new GlobalSettingContact();
                GlobalSettingsContactChanged(_globalSettingContact, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingContact.Changed += GlobalSettingsContactChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the data JSON setting. The object
        /// needs BinaryDataHelper: it is assigned after deserialising and passed to the constructor
        /// on the default path.
        /// </summary>
        private void InitialiseDataSettings()
        {
            if (_globalSettingData != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Data);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingData = JsonConvertHelper.Deserialise<GlobalSettingData>(currentSettingValue);
                    // Reading BinaryDataHelper can throw if the crypto key GUID text is invalid;
                    // inside this try, that is logged and leads to the default path below.
                    _globalSettingData.BinaryDataHelper = BinaryDataHelper;
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Data Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingData == null)
            {
                _globalSettingData = new GlobalSettingData(BinaryDataHelper);
                GlobalSettingsDataChanged(_globalSettingData, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingData.Changed += GlobalSettingsDataChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, but the stored text is encrypted. It is decrypted
        /// with BinaryDataHelper before deserialising, and its handler encrypts on save. A failure
        /// to decrypt is handled like a parse error, so the stored value is replaced by an
        /// encrypted default.
        /// </summary>
        private void InitialiseDaxtraCvXtractorSettings()
        {
            if (_globalSettingDaxtraCvXtractor != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.DaxtraCvXtractor);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            // Encrypted Setting - decrypt then deserialise
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingDaxtraCvXtractor = JsonConvertHelper.DencryptAndDeserialise<GlobalSettingDaxtraCvXtractor>(BinaryDataHelper, currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global DaxtraCvXtractor Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingDaxtraCvXtractor == null)
            {
                _globalSettingDaxtraCvXtractor = new GlobalSettingDaxtraCvXtractor();
                GlobalSettingsDaxtraCvXtractorChanged(_globalSettingDaxtraCvXtractor, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingDaxtraCvXtractor.Changed += GlobalSettingsDaxtraCvXtractorChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the defaults JSON setting.
        /// </summary>
        private void InitialiseDefaultSettings()
        {
            if (_globalSettingDefaults != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Defaults);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingDefaults = JsonConvertHelper.Deserialise<GlobalSettingDefaults>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Defaults Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingDefaults == null)
            {
                _globalSettingDefaults = new GlobalSettingDefaults();
                GlobalSettingsDefaultsChanged(_globalSettingDefaults, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingDefaults.Changed += GlobalSettingsDefaultsChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the distribution-groups JSON setting.
        /// </summary>
        private void InitialiseDistributionGroupsSettings()
        {
            if (_globalSettingDistributionGroups != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.DistributionGroups);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingDistributionGroups = JsonConvertHelper.Deserialise<GlobalSettingDistributionGroups>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Distribution Group Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingDistributionGroups == null)
            {
                _globalSettingDistributionGroups = new GlobalSettingDistributionGroups();
                GlobalSettingsDistributionGroupsChanged(_globalSettingDistributionGroups, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingDistributionGroups.Changed += GlobalSettingsDistributionGroupsChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the formats JSON setting.
        /// </summary>
        private void InitialiseFormatSettings()
        {
            if (_globalSettingFormats != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Formats);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingFormats = JsonConvertHelper.Deserialise<GlobalSettingFormats>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Formats Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingFormats == null)
            {
                _globalSettingFormats = new GlobalSettingFormats();
                GlobalSettingsFormatsChanged(_globalSettingFormats, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingFormats.Changed += GlobalSettingsFormatsChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the general JSON setting.
        /// </summary>
        private void InitialiseGeneralSettings()
        {
            if (_globalSettingGeneral != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.General);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingGeneral = JsonConvertHelper.Deserialise<GlobalSettingGeneral>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global General Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingGeneral == null)
            {
                _globalSettingGeneral = new GlobalSettingGeneral();
                GlobalSettingsGeneralChanged(_globalSettingGeneral, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingGeneral.Changed += GlobalSettingsGeneralChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, but its handler also commits its own setting on
        /// every change. On the default path that setting is therefore committed once by the
        /// handler and again by CommitAll.
        /// </summary>
        private void InitialiseOpenAiSettings()
        {
            if (_globalSettingOpenAi != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.OpenAi);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingOpenAi = JsonConvertHelper.Deserialise<GlobalSettingOpenAi>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global OpenAi Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingOpenAi == null)
            {
                _globalSettingOpenAi = new GlobalSettingOpenAi();
                GlobalSettingsOpenAiChanged(_globalSettingOpenAi, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingOpenAi.Changed += GlobalSettingsOpenAiChanged;
        }

        /// <summary>
        /// Backs both IdAssignment and IdAssignments; the administrator list that IsAdministrator
        /// checks comes from the object loaded here.
        /// </summary>
        private void InitialiseIdAssignmentSettings()
        {
            if (_idAssignment != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.IdAssignment);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _idAssignment = JsonConvertHelper.Deserialise<GlobalSettingIdAssignment>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global ID Assignment Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_idAssignment == null)
            {
                _idAssignment = new GlobalSettingIdAssignment();
                GlobalSettingsIdAssignmentChanged(_idAssignment, null);
                CommitAll();
                UpdateCache();
            }
            _idAssignment.Changed += GlobalSettingsIdAssignmentChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the data-protection JSON setting.
        /// </summary>
        private void InitialiseDataProtectionSettings()
        {
            if (_dataProtectionSettings != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.DataProtection);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _dataProtectionSettings = JsonConvertHelper.Deserialise<GlobalSettingDataProtection>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Data Protection Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_dataProtectionSettings == null)
            {
                _dataProtectionSettings = new GlobalSettingDataProtection();
                GlobalSettingsDataProtectionChanged(_dataProtectionSettings, null);
                CommitAll();
                UpdateCache();
            }
            _dataProtectionSettings.Changed += GlobalSettingsDataProtectionChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the geo-location JSON setting.
        /// </summary>
        private void InitialiseGeoLocationSettings()
        {
            if (_globalSettingGeoLocation != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.GeoLocation);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingGeoLocation = JsonConvertHelper.Deserialise<GlobalSettingGeoLocation>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the GeoLocation Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingGeoLocation == null)
            {
                _globalSettingGeoLocation = new GlobalSettingGeoLocation();
                GlobalSettingsGeoLocationChanged(_globalSettingGeoLocation, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingGeoLocation.Changed += GlobalSettingsGeoLocationChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the job JSON setting.
        /// </summary>
        private void InitialiseJobSettings()
        {
            if (_globalSettingJob != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Job);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingJob = JsonConvertHelper.Deserialise<GlobalSettingJob>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Job Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingJob == null)
            {
                _globalSettingJob = new GlobalSettingJob();
                GlobalSettingsJobChanged(_globalSettingJob, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingJob.Changed += GlobalSettingsJobChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the office JSON setting.
        /// </summary>
        private void InitialiseOfficeSettings()
        {
            if (_globalSettingOffice != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Office);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingOffice = JsonConvertHelper.Deserialise<GlobalSettingOffice>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Office Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingOffice == null)
            {
                _globalSettingOffice = new GlobalSettingOffice();
                GlobalSettingsOfficeChanged(_globalSettingOffice, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingOffice.Changed += GlobalSettingsOfficeChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the accounting JSON setting.
        /// </summary>
        private void InitialiseAccountingSettings()
        {
            if (_globalSettingAccounting != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Accounting);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingAccounting = JsonConvertHelper.Deserialise<GlobalSettingAccounting>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Accounting Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingAccounting == null)
            {
                _globalSettingAccounting = new GlobalSettingAccounting();
                GlobalSettingsAccountingChanged(_globalSettingAccounting, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingAccounting.Changed += GlobalSettingsAccountingChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the placement JSON setting.
        /// </summary>
        private void InitialisePlacementSettings()
        {
            if (_globalSettingPlacement != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Placement);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingPlacement = JsonConvertHelper.Deserialise<GlobalSettingPlacement>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Placement Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingPlacement == null)
            {
                _globalSettingPlacement = new GlobalSettingPlacement();
                GlobalSettingsPlacementChanged(_globalSettingPlacement, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingPlacement.Changed += GlobalSettingsPlacementChanged;
        }

        /// <summary>
        /// Same steps as InitialiseEmailSettings, applied to the ranges JSON setting.
        /// </summary>
        private void InitialiseRangeSettings()
        {
            if (_globalSettingRanges != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.Ranges);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _globalSettingRanges = JsonConvertHelper.Deserialise<GlobalSettingRanges>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Ranges Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_globalSettingRanges == null)
            {
                _globalSettingRanges = new GlobalSettingRanges();
                GlobalSettingsRangesChanged(_globalSettingRanges, null);
                CommitAll();
                UpdateCache();
            }
            _globalSettingRanges.Changed += GlobalSettingsRangesChanged;
        }

        /// <summary>
        /// Loads the permission-override collection like the others, but it attaches no Changed
        /// handler, so the default object's JSON is set directly instead of through a handler.
        /// </summary>
        private void InitialisePermissionOverrdeSettingsCollection()
        {
            if (_permissionOverrideSettingCollection != null) return;
            string currentSettingValue = GetCurrentStringValue(SettingType.Global, GlobalSettingId.PermissionOverrideSettingCollectionJson);
            // If Not empty then anything bad = create a log entry, create a dummy object, OVERWRITE whatever was there
            if (!String.IsNullOrEmpty(currentSettingValue))
            {
                try
                {
                    _permissionOverrideSettingCollection = JsonConvertHelper.Deserialise<PermissionOverrideSettingCollection>(currentSettingValue);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the Global Permission Ovveride Settings object : " + e.Message);
                }
            }

            // If we got no object then initialise it and commit it...
            if (_permissionOverrideSettingCollection == null)
            {
                _permissionOverrideSettingCollection = new PermissionOverrideSettingCollection();
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.PermissionOverrideSettingCollectionJson, JsonConvertHelper.Serialise(_permissionOverrideSettingCollection));
                CommitAll();
                UpdateCache();
            }
        }

        #endregion Global Collections

        #region Private Global Collections Change Event Hanlders

        /// <summary>
        /// All of the Global Settings Event Handlers
        /// They are used to serialise the objects on save
        /// </summary>
        private void GlobalSettingsEmailChanged(object sender, EventArgs e)
        {
            // Each handler below ignores events from any object other than the one now held in its
            // field, so a replaced or outside object cannot overwrite the setting. Handlers only
            // set the current value; nothing is stored until a commit, except in
            // GlobalSettingsOpenAiChanged.
            if (sender == _globalSettingEmail)
            {
                // Serialises through the Email property; the field is non-null here, so the
                // property returns it without starting initialisation.
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Email, JsonConvertHelper.Serialise(Email));
            }
        }

        private void GlobalSettingsPersonalDataChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingPersonalData)
            {
                // Serialises through the PersonalData property, which returns the field already
                // set, without reloading it.
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.PersonalDataSettingsJson, JsonConvertHelper.Serialise(PersonalData));
            }
        }

        private void GlobalSettingsApplicantChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingApplicant)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Applicant, JsonConvertHelper.Serialise(Applicant));
            }
        }

        private void GlobalSettingsCompanyChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingCompany)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Company, JsonConvertHelper.Serialise(Company));
            }
        }

        private void GlobalSettingsComplianceChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingCompliance)
            {
                // Besides the JSON, each compliance level is copied into its own integer setting.
                // This is the reverse of the overlay in InitialiseComplianceSettings, and enum
                // levels are stored as their int values.
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Compliance, JsonConvertHelper.Serialise(Compliance));
                // The CV send limit is already an int and is stored without a cast.
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelJobCvSendLimit, Compliance.CompliantLevelJobCvSendLimit);
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelCompanyCreditCheck, (int) Compliance.CompliantLevelCompanyCreditCheck);
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelCompanyTerms, (int) Compliance.CompliantLevelCompanyTerms);
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelCompanyContract, (int) Compliance.CompliantLevelCompanyContract);
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelPersonBankDetails, (int) Compliance.CompliantLevelPersonBankDetails);
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelPersonVisa, (int) Compliance.CompliantLevelPersonVisa);
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelPlacementConflict, (int) Compliance.CompliantLevelPlacementConflict);
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelPlacementHistory, (int) Compliance.CompliantLevelPlacementHistory);
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelJobReferenceMonths, (int) Compliance.CompliantLevelJobReferenceMonths);
                SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ComplianceLevelJobReferenceNumber, (int) Compliance.CompliantLevelJobReferenceNumber);
            }
        }

        private void GlobalSettingsContactChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingContact)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Contact, JsonConvertHelper.Serialise(Contact));
            }
        }

        private void GlobalSettingsDataChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingData)
            {
                // Serialises through the Data property, which returns the object already held in
                // the field.
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Data, JsonConvertHelper.Serialise(Data));
            }
        }

        private void GlobalSettingsDaxtraCvXtractorChanged(object sender, EventArgs e)
        {
            // The stored text can only be read back with a helper built from the same crypto key,
            // since InitialiseDaxtraCvXtractorSettings decrypts with BinaryDataHelper.
            if (sender == _globalSettingDaxtraCvXtractor)
            {
                // Encrypted Setting - Serialise the changes then encrypt them
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.DaxtraCvXtractor, JsonConvertHelper.SerialiseAndEncrypt(BinaryDataHelper, DaxtraCvXtractor));
            }
        }

        private void GlobalSettingsDefaultsChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingDefaults)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Defaults, JsonConvertHelper.Serialise(Defaults));
            }
        }

        private void GlobalSettingsDistributionGroupsChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingDistributionGroups)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.DistributionGroups, JsonConvertHelper.Serialise(DistributionGroups));
            }
        }

        private void GlobalSettingsFormatsChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingFormats)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Formats, JsonConvertHelper.Serialise(Formats));
            }
        }

        private void GlobalSettingsOpenAiChanged(object sender, EventArgs args)
        {
            // Only this one setting is committed; other pending global changes are left
            // uncommitted.
            if (sender == _globalSettingOpenAi)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.OpenAi, JsonConvertHelper.Serialise(OpenAi));
                // Commit the value after every change
                CommitSetting((int)GlobalSettingId.OpenAi);
            }
        }

        private void GlobalSettingsGeneralChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingGeneral)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.General, JsonConvertHelper.Serialise(General));
            }
        }

        private void GlobalSettingsIdAssignmentChanged(object sender, EventArgs e)
        {
            // Serialises via IdAssignment, which returns the same object as IdAssignments.
            if (sender == _idAssignment)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.IdAssignment, JsonConvertHelper.Serialise(IdAssignment));
            }
        }

        private void GlobalSettingsDataProtectionChanged(object sender, EventArgs e)
        {
            if (sender == _dataProtectionSettings)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.DataProtection, JsonConvertHelper.Serialise(DataProtection));
            }
        }

        private void GlobalSettingsGeoLocationChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingGeoLocation)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.GeoLocation, JsonConvertHelper.Serialise(GeoLocation));
            }
        }

        private void GlobalSettingsJobChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingJob)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Job, JsonConvertHelper.Serialise(Job));
            }
        }

        private void GlobalSettingsOfficeChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingOffice)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Office, JsonConvertHelper.Serialise(Office));
            }
        }

        private void GlobalSettingsAccountingChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingAccounting)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Accounting, JsonConvertHelper.Serialise(Accounting));
            }
        }

        private void GlobalSettingsPlacementChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingPlacement)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Placement, JsonConvertHelper.Serialise(Placement));
            }
        }

        private void GlobalSettingsRangesChanged(object sender, EventArgs e)
        {
            if (sender == _globalSettingRanges)
            {
                SetCurrentStringValue(SettingType.Global, GlobalSettingId.Ranges, JsonConvertHelper.Serialise(Ranges));
            }
        }

        #endregion Private Global Collections Change Event Hanlders

        /// <summary>
        /// Writes the current global rows to the cache file that RunLazyLoading reads; it returns
        /// at once without an application data manager.
        /// </summary>
        private void UpdateCache()
        {
            if (_applicationDataManager == null) return;
            var settingTypeValue = SettingType.Global.ToString();
            // Each item is cast to Setting, so the base store must hold Setting instances; the
            // cast throws otherwise.
            var settingsList = Items.Select(item => ((Setting)item).Clone(true, false)).ToList();
            // remove settings that have any XML based value...as they are not used...and prevent File Cache from working.
            settingsList = settingsList.Where(x => x.StringValue == null || !x.StringValue.StartsWith("<?xml")).ToList();
            // Rows dropped by the XML filter are absent from the file, so after a cache load they
            // are not in the store at all; JobBoards text that begins with an XML declaration is
            // one such row.
            _applicationDataManager.SerialiseItemsToFile(settingsList, DramevioTableId.SettingGlobal, settingTypeValue);
        }

        /// <summary>
        /// Reports the state held by the license-data object in the field.
        /// </summary>
        public LicenseState LicenseState
        {
            get
            {
                return _dramevioLicenseData.LicenseState;
            }
        }

        public IBinaryDataHelper BinaryDataHelper
        {
            get
            {
                // Built once from CryptoKeyGuid, which falls back to CompanyGuid. Either can throw
                // SettingsPropertyNotFoundException on invalid text, and then no helper is cached,
                // so the next read tries again.
                return _binaryDataHelper ?? (_binaryDataHelper = new BinaryDataHelper(CryptoKeyGuid.ToString()));            
            }
        }

        public IGlobalSettingEmail Email
        {
            get
            {
                // Every collection property below reads its field and runs its Initialise method
                // only when the field is null, so the first read can write a default object to the
                // database and the cache.
                if (_globalSettingEmail == null)
                    InitialiseEmailSettings();
                return _globalSettingEmail;
            }
        }

        public IGlobalSettingPersonalData PersonalData
        {
            get
            {
                if (_globalSettingPersonalData == null)
                    InitialisePersonalDataSettings();
                return _globalSettingPersonalData;
            }
        }

        public IGlobalSettingApplicant Applicant
        {
            get
            {
                if (_globalSettingApplicant == null)
                    InitialiseApplicantSettings();
                return _globalSettingApplicant;
            }
        }

        public IGlobalSettingCompany Company
        {
            get
            {
                if (_globalSettingCompany == null)
                    InitialiseCompanySettings();
                return _globalSettingCompany;
            }
        }

        public IGlobalSettingCompliance Compliance
        {
            get
            {
                // The first read also overlays the compliance levels from their separate integer
                // settings.
                if (_globalSettingCompliance == null)
                    InitialiseComplianceSettings();
                return _globalSettingCompliance;
            }
        }

        public IGlobalSettingContact Contact
        {
            get
            {
                if (_globalSettingContact == null)
                    InitialiseContactSettings();
                return _globalSettingContact;
            }
        }

        public IGlobalSettingData Data
        {
            get
            {
                if (_globalSettingData == null)
                    InitialiseDataSettings();
                return _globalSettingData;
            }
        }

        public IGlobalSettingDaxtraCvXtractor DaxtraCvXtractor
        {
            get
            {
                if (_globalSettingDaxtraCvXtractor == null)
                    InitialiseDaxtraCvXtractorSettings();
                return _globalSettingDaxtraCvXtractor;
            }
        }
        
        public IGlobalSettingDefaults Defaults
        {
            get
            {
                if (_globalSettingDefaults == null)
                    InitialiseDefaultSettings();
                return _globalSettingDefaults;
            }
        }

        public IGlobalSettingDistributionGroups DistributionGroups
        {
            get
            {
                if (_globalSettingDistributionGroups == null)
                    InitialiseDistributionGroupsSettings();
                return _globalSettingDistributionGroups;
            }
        }

        public IGlobalSettingFormats Formats
        {
            get
            {
                if (_globalSettingFormats == null)
                    InitialiseFormatSettings();
                return _globalSettingFormats;
            }
        }

        public IGlobalSettingGeneral General
        {
            get
            {
                if (_globalSettingGeneral == null)
                    InitialiseGeneralSettings();
                return _globalSettingGeneral;
            }
        }

        public IGlobalSettingOpenAi OpenAi
        {
            get
            {
                // After the first read, each change to this object commits its setting through the
                // handler.
                if (_globalSettingOpenAi == null)
                    InitialiseOpenAiSettings();
                return _globalSettingOpenAi;
            }
        }

        public IGlobalSettingIdAssignment IdAssignment
        {
            get
            {
                if (_idAssignment == null)
                    InitialiseIdAssignmentSettings();
                return _idAssignment;
            }
        }

        public IGlobalSettingDataProtection DataProtection
        {
            get
            {
                if (_dataProtectionSettings == null)
                    InitialiseDataProtectionSettings();
                return _dataProtectionSettings;
            }
        }

        public IGlobalSettingGeoLocation GeoLocation
        {
            get
            {
                if (_globalSettingGeoLocation == null)
                    InitialiseGeoLocationSettings();
                return _globalSettingGeoLocation;
            }
        }

        public IGlobalSettingJob Job
        {
            get
            {
                if (_globalSettingJob == null)
                    InitialiseJobSettings();
                return _globalSettingJob;
            }
        }

        public IGlobalSettingOffice Office
        {
            get
            {
                if (_globalSettingOffice == null)
                    InitialiseOfficeSettings();
                return _globalSettingOffice;
            }
        }

        public IGlobalSettingAccounting Accounting
        {
            get
            {
                if (_globalSettingAccounting == null)
                    InitialiseAccountingSettings();
                return _globalSettingAccounting;
            }
        }

        public IGlobalSettingPlacement Placement
        {
            get
            {
                if (_globalSettingPlacement == null)
                    InitialisePlacementSettings();
                return _globalSettingPlacement;
            }
        }

        public IGlobalSettingRanges Ranges
        {
            get
            {
                if (_globalSettingRanges == null)
                    InitialiseRangeSettings();
                return _globalSettingRanges;
            }
        }

        public IGlobalSettingIdAssignment IdAssignments
        {
            get
            {
                // A second name for IdAssignment that returns the same object and shares its
                // initialisation.
                if (_idAssignment == null)
                    InitialiseIdAssignmentSettings();
                return _idAssignment;
            }
        }

        public IPermissionOverrideSettingCollection PermissionOverrideSettingCollection
        {
            get
            {
                // The first read may commit a default empty collection when nothing usable is
                // stored.
                if (_permissionOverrideSettingCollection == null)
                    InitialisePermissionOverrdeSettingsCollection();
                return _permissionOverrideSettingCollection;
            }
        }

        public bool IsApplicationLocked
        {
            // Falls back to false when the setting has no value; the setter only changes the
            // current value and needs a commit to persist.
            get { return GetCurrentBooleanValue(SettingType.Global, GlobalSettingId.DramevioApplicationLocked, false); }
            set { SetCurrentBooleanValue(SettingType.Global, GlobalSettingId.DramevioApplicationLocked, value); }
        }
        
        public bool IsExperimental
        {
            // Read-only here; falls back to false when the setting has no value.
            get { return GetCurrentBooleanValue(SettingType.Global, GlobalSettingId.DramevioExperimental, false); }
        }

        public string CloudHost
        {
            // UpdateCloudData compares this value case-insensitively with the login URL.
            get { return GetCurrentStringValue(SettingType.Global, GlobalSettingId.CloudHost); }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.CloudHost, value); }
        }

        public int? CloudPort
        {
            // Null when no port is stored; UpdateCloudData compares its text form with the login's
            // port.
            get { return GetCurrentNullableIntegerValue(SettingType.Global, GlobalSettingId.CloudPort); }
            set { SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.CloudPort, value); }
        }

        public bool AllowMobileApp
        {
            // Falls back to true when the setting has no value, unlike the other boolean flags
            // here, which fall back to false.
            get { return GetCurrentBooleanValue(SettingType.Global, GlobalSettingId.CloudMobileAllowApp, true); }
            set { SetCurrentBooleanValue(SettingType.Global, GlobalSettingId.CloudMobileAllowApp, value); }
        }

        public string ApplicationLockedMessage
        {
            get { return GetCurrentStringValue(SettingType.Global, GlobalSettingId.DramevioApplicationLockedMessage); }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.DramevioApplicationLockedMessage, value); }
        }

        public DateTime? ApplicationLockDateTime
        {
            // Null when no lock time is stored; assigning only changes the current value until a
            // commit.
            get { return GetCurrentDateTimeValue(SettingType.Global, GlobalSettingId.DramevioApplicationLockedDateTime); }
            set { SetCurrentDateTimeValue(SettingType.Global, GlobalSettingId.DramevioApplicationLockedDateTime, value); }
        }

        public DateTime? ApplicationLockReleaseDateTime
        {
            get { return GetCurrentDateTimeValue(SettingType.Global, GlobalSettingId.DramevioApplicationLockReleaseDateTime); }
            set { SetCurrentDateTimeValue(SettingType.Global, GlobalSettingId.DramevioApplicationLockReleaseDateTime, value); }
        }

        public string DramevioVersionNumber
        {
            // Read-only here; this class never writes it.
            get { return GetCurrentStringValue(SettingType.Global, GlobalSettingId.DramevioVersionNumber); }
        }

        /// <summary>
        /// Returns the transient GlobalSettings.UpdateInProgress - hence does not refer to the DataProvider...
        /// </summary>
        public bool IsUpdateInProgress
        {
            // Falls back to false when the setting has no value; SetUpdateInProgress both sets it
            // and commits it.
            get { return GetCurrentBooleanValue(SettingType.Global, GlobalSettingId.UpdateProcessInProgress, false); }
        }

        public int? ImpersonateUserId
        {
            // Backed by the user-id setting; null when no value is stored, and assigning null
            // passes null on to SetCurrentIntegerValue.
            get { return GetCurrentNullableIntegerValue(SettingType.Global, GlobalSettingId.UserId); }
            set { SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.UserId, value); }
        }

        /// <summary>
        /// This is the GUID that uniquely identifies this company.
        /// </summary>
        public Guid CompanyGuid
        {
            get
            {
               Guid returnGuid;
                // Throws when the stored text is missing or does not parse as a GUID; the setter
                // stores the GUID's default string form, which this parse accepts.
                if (!Guid.TryParse(GetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorCompanyGuid), out returnGuid))
                    throw new SettingsPropertyNotFoundException("Cannot find GlobalSetting IxledorCompanyGuid value");
                return returnGuid;
            }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorCompanyGuid, value.ToString()); }
        }

        /// <summary>
        /// This is the GUID that uniquely identifies this installed instance of an database at an end user's site.
        /// </summary>
        public Guid DatabaseInstanceGuid
        {
            get
            {
                Guid returnGuid;

                // Same rule as CompanyGuid: missing or unparseable text throws instead of
                // returning a value.
                if (!Guid.TryParse(GetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorDatabaseGuid), out returnGuid))
                    throw new SettingsPropertyNotFoundException("Cannot find GlobalSetting DatabaseInstanceGuid value");

                return returnGuid;
            }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorDatabaseGuid, value.ToString()); }
        }

        /// <summary>
        /// This GUID identifies the crypto key that is used to encrypt other data such as passwords etc.
        /// By default this is the CompanyGuid.
        /// </summary>
        public Guid CryptoKeyGuid
        {
            get
            {
                var cryptoKeyGuidString = GetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorCryptoKeyGuid);

                // Empty text defers to CompanyGuid, so with neither value stored the CompanyGuid
                // getter throws. Non-empty text that is not a GUID throws below.
                if (string.IsNullOrEmpty(cryptoKeyGuidString)) return CompanyGuid;

                Guid returnGuid;

                if (!Guid.TryParse(cryptoKeyGuidString, out returnGuid))
                    throw new SettingsPropertyNotFoundException("CryptoKeyGuid GlobalSetting is not a valid GUID value");

                return returnGuid;
            }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorCryptoKeyGuid, value.ToString()); }
        }

        /// <summary>
        /// Establishes whether the application is hosted in the vendor's hosted environment or on customer premises 
        /// </summary>
        public HostingEnvironmentType HostingEnvironmentType
        {
            get
            {
                var hostingEnvironmentInt = GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.IxledorHostingEnvironmentType);

                // Zero or negative stored values are treated as missing and throw.
                if (hostingEnvironmentInt <= 0)
                    throw new SettingsPropertyNotFoundException("Cannot find GlobalSetting HostingEnvironmentType value");

                // The int is cast without checking that it names a member, so an unknown positive
                // number is returned as an unnamed value. Local is returned as IsHostedByLocal, so
                // this getter never yields Local, while the setter still stores whatever it is
                // given.
                var hostingEnvironment = (HostingEnvironmentType) hostingEnvironmentInt;
                
                // a Local environment is treated as hosted locally
                if (hostingEnvironment == HostingEnvironmentType.Local) hostingEnvironment = HostingEnvironmentType.IsHostedByLocal;

                return hostingEnvironment;
            }
            set { SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.IxledorHostingEnvironmentType, (int)value); }
        }


        public DateTime ServerDateTime
        {
            get { return _serverDateTime; }
            set
            {
                // The server time and the local clock are recorded together; this pair fixes
                // TimeZoneDifference until the next assignment.
                _serverDateTime = value;
                LocalDateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Set only through the ServerDateTime setter; before any assignment it keeps the default
        /// DateTime, as does ServerDateTime, so the difference is zero.
        /// </summary>
        public DateTime LocalDateTime { get; private set; }
        
        public int ReferenceContinuityGapDays 
        { 
            // Read and written as a plain integer setting, with no range check in this class.
            get => GetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ReferenceContinuityGapDays);
            set => SetCurrentIntegerValue(SettingType.Global, GlobalSettingId.ReferenceContinuityGapDays, value);
        }
        
        public double TimeZoneMinutesDifference
        {
            // Example: ServerDateTime set to 10:00 while the local clock reads 11:30 gives 90; a
            // local clock behind the server gives a negative value. The value is fixed when
            // ServerDateTime is set and does not drift later.
            get { return (LocalDateTime - ServerDateTime).TotalMinutes; }
        }

        public TimeSpan TimeZoneDifference
        {
            // The same difference as a TimeSpan; the example above gives one hour thirty minutes.
            get { return LocalDateTime - ServerDateTime; }
        }

        #region Derived Properties

        /// <summary>
        /// Plain in-memory flags that no setting backs; they start false and are never saved by
        /// this class.
        /// </summary>
        public bool IsUsingCompliance { get; set; }
        /// <summary>
        /// Is the Availability Schedule enabled?
        /// </summary>
        public bool IsUsingAvailabilitySchedule { get; set; }
        
        #endregion Derived Properties

        public IJobBoardSettings JobBoards
        {
            get
            {
                // Parsed from the stored XML text on every read rather than held in a field.
                return
                        XmlSerializable<JobBoardSettings>.SetXml(GetCurrentStringValue(SettingType.Global,
                            GlobalSettingId.AdvertisementProfile));
            }
            // The setter casts to JobBoardSettings, so any other IJobBoardSettings implementation
            // throws InvalidCastException.
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.AdvertisementProfile, ((JobBoardSettings)value).GetXml()); }
        }

        public IDramevioLicenseData DramevioLicenseData
        {
            get
            {
                // Loaded on first read; ReloadLicenseData clears the field so that the next read
                // rebuilds it from the current text.
                if (_dramevioLicenseData == null)
                    InitialiseDramevioLicenseDataProperties();
                return _dramevioLicenseData;
            }
        }

        private string DramevioLicenseDataJson
        {
            // The raw license-data text, written by GlobalSettingJsonChanged whenever the license
            // object raises Changed.
            get { return GetCurrentStringValue(SettingType.Global, GlobalSettingId.DramevioLicenseDataJson); }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.DramevioLicenseDataJson, value); }
        }

        public IDramevioLicenseMetadata DramevioLicenseMetadata
        {
            get
            {
                if (_dramevioLicenseMetadata == null)
                    InitialiseDramevioLicenseMetadataProperties();
                return _dramevioLicenseMetadata;
            }
        }

        private string DramevioLicenseMetadataJson
        {
            // The raw metadata text, which may be plain JSON or encrypted;
            // GlobalSettingJsonChanged always writes the encrypted form.
            get { return GetCurrentStringValue(SettingType.Global, GlobalSettingId.DramevioLicenseMetadataJson); }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.DramevioLicenseMetadataJson, value); }
        }

        public ProxySettings ProxyConfiguration
        {
            get
            {
                // On first read, a stored value that fails to parse is replaced and committed by
                // InitialiseProxyConfigurationProperty.
                if (_proxyConfiguration == null)
                    InitialiseProxyConfigurationProperty();
                return _proxyConfiguration;
            }
        }

        private string ProxyConfigurationXml
        {
            // The stored text is JSON, read and written by JsonConvertHelper.
            get { return GetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorProxyConfiguration); }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorProxyConfiguration, value); }
        }

        private string CurrentProxyHost
        {
            // Reads and writes the same setting as ProxyConfigurationXml, so assigning it replaces
            // the whole stored proxy JSON text.
            get { return GetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorProxyConfiguration); }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorProxyConfiguration, value); }
        }

        /// <summary>
        /// The URL for the website used for any help specific to a particular client.
        /// </summary>
        public string CompanyMainWebAddress
        {
            // A fixed fallback address is passed as the third argument for use when the setting
            // has no value.
            get { return GetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorCompanyMainWebAddress, "https://www.vendor.example/"); }
            set { SetCurrentStringValue(SettingType.Global, GlobalSettingId.IxledorCompanyMainWebAddress, value); }
        }

        #endregion IGlobalSettingsManager Implementation
    }
}
