/*
 * Holds one user's settings in memory on top of the base setting manager, and ties each one to
 * that user by setting id, the User table id and a record id equal to UserId. Plain values
 * (string, date-time, decimal) are read with GetCurrent*Value, and each property setter commits
 * its one setting straight away. Structured groups (preferences, filters, permissions, compliance
 * override, KPI and the two live filters) are each kept as one JSON string. They are deserialised
 * on first access, replaced by a committed default when missing or unreadable, and re-serialised
 * into the current value by a Changed handler. Handler writes are not committed.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects.UserPreferences;
using Ixledor.Dramevio.BusinessObjects.UserPermissions;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.Gateway.Events.Requests;
using Ixledor.Dramevio.Interfaces.Settings;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Settings;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Settings are always created through the SettingType.User path, and OnCreateWorkspace stamps
    /// each new item with this user's record id and table.
    /// </summary>
    public class UserSettingManager : BaseSettingManager<UserSettingId>, IUserSettingManager
    {
        /// <summary>
        /// Each of these fields stays null until its property is first read, so null means "not
        /// loaded yet". The compliance override field is also set back to null after a delete.
        /// </summary>
        private UserPreferenceCollection _preferences;
        private UserPermissionCollection _permissions;
        private IUserKpiSettings _userKpiSettings;
        private IUserLiveJobsFilterSetting _userLiveJobsFilterSetting;
        private IUserLivePlacementsFilterSetting _userLivePlacementsFilterSetting;
        private IUserDefaultFilterPreference _filterPreferences;
        private IUserComplianceOverride _userComplianceOverride;

        /// <summary>
        /// Raised by OnRefreshed; nothing in this class calls that method.
        /// </summary>
        public event EventHandler Refreshed;

        /// <summary>
        /// Calling with userId alone binds here rather than to the overloads below, because C#
        /// overload resolution prefers a candidate that needs no optional parameters filled in.
        /// </summary>
        public UserSettingManager(int userId)
            : this(userId, new SettingDao(), new SettingAdaptor(), ManagerOptionMode.CreateUpdateDelete)
        {
            
        }

        /// <summary>
        /// Builds a SettingDao around the given data proxy, which may be null, and leaves the
        /// option mode to the main constructor.
        /// </summary>
        public UserSettingManager(int userId, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(userId, new SettingDao(dataProxy), new SettingAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Same as the overload above, but also passes a user proxy through to the base.
        /// </summary>
        public UserSettingManager(int userId, IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(userId, new SettingDao(dataProxy), new SettingAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Every other constructor ends here, so the base always receives an ISettingDao.
        /// SelectSettingForUser relies on this when it casts Dao.
        /// </summary>
        public UserSettingManager(int userId, ISettingDao dao, ICommonWorkspaceAdaptor<ISetting, ISettingSelectDto, ISettingDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, SettingType.User, adaptor, managerOptionMode, userProxy)
        {
            // UserId is assigned only after the base constructor has returned, so until then it
            // still reads 0.
            UserId = userId;
        }

        #region Properties

        /// <summary>
        /// The record id used to match and stamp every setting owned by this manager.
        /// </summary>
        public int UserId { get; }

        /// <summary>
        /// The first read may write a default record to the store and commit it, so even a plain
        /// getter can cause I/O.
        /// </summary>
        public IUserPreferenceCollection Preferences
        {
            get
            {
                if (_preferences == null)
                {
                    InitialisePreferences();
                }

                return _preferences;
            }
        }

        /// <summary>
        /// Loaded lazily in the same way as Preferences, but its initialiser is private.
        /// </summary>
        public IUserDefaultFilterPreference FilterPreferences
        {
            get
            {
                if (_filterPreferences == null)
                {
                    InitialiseFilterPreferences();
                }

                return _filterPreferences;
            }
        }

        /// <summary>
        /// Like the other lazy groups, a missing or unreadable stored value is replaced by an empty
        /// collection that is committed at once.
        /// </summary>
        public IUserPermissionCollection Permissions
        {
            get
            {
                if (_permissions == null)
                {
                    InitialisePermissions();
                }

                return _permissions;
            }
        }

        /// <summary>
        /// After the override is deleted (an empty Password), the field is null again, so the next
        /// read re-initialises it from the stored value.
        /// </summary>
        public IUserComplianceOverride UserComplianceOverride
        {
            get
            {
                if (_userComplianceOverride == null)
                {
                    InitialiseUserComplianceOverride();
                }

                return _userComplianceOverride;
            }
        }

        /// <summary>
        /// Loaded on first read from the KpiOption setting.
        /// </summary>
        public IUserKpiSettings UserKpiSetting
        {
            get
            {
                if (_userKpiSettings == null)
                {
                    InitialiseKpiSettings();
                }

                return _userKpiSettings;
            }
        }

        /// <summary>
        /// Loaded on first read from the LiveJobsFilters setting.
        /// </summary>
        public IUserLiveJobsFilterSetting UserLiveJobsFilterSetting
        {
            get
            {
                if (_userLiveJobsFilterSetting == null)
                {
                    InitialiseLiveJobFilterSettings();
                }

                return _userLiveJobsFilterSetting;
            }
        }

        /// <summary>
        /// Loaded on first read from the LivePlacementsFilters setting.
        /// </summary>
        public IUserLivePlacementsFilterSetting UserLivePlacementsFilterSetting
        {
            get
            {
                if (_userLivePlacementsFilterSetting == null)
                {
                    InitialiseLivePlacementFilterSettings();
                }

                return _userLivePlacementsFilterSetting;
            }
        }

        public string LinkedInUrl
        {
            // Falls back to the built-in default address given here when the user has no stored
            // value.
            get => GetCurrentStringValue(SettingType, UserSettingId.LinkedInUrl, "https://www.linkedin.com/uas/login");
            set
            {
                // Unlike the JSON groups, each setter here commits its one setting right after
                // changing it, so the write reaches the store without a separate commit.
                SetCurrentStringValue(SettingType, UserSettingId.LinkedInUrl, value);
                CommitSetting((int)UserSettingId.LinkedInUrl);
            }
        }

        public DateTime? LastCommunityPostLoadedDateTime
        {
            // Returns null when nothing is stored.
            get => GetCurrentDateTimeValue(SettingType, UserSettingId.LastCommunityPostLoadedDateTime);
            set
            {
                SetCurrentDateTimeValue(SettingType, UserSettingId.LastCommunityPostLoadedDateTime, value);
                CommitSetting((int)UserSettingId.LastCommunityPostLoadedDateTime);
            }
        }

        public decimal LastUsedReleaseVersion
        {
            // Reads as zero when nothing is stored.
            get => GetCurrentDecimalValue(SettingType, UserSettingId.LastUsedReleaseVersion, decimal.Zero);
            set
            {
                SetCurrentDecimalValue(SettingType, UserSettingId.LastUsedReleaseVersion, value);
                CommitSetting((int)UserSettingId.LastUsedReleaseVersion);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Safe to call more than once: once the field is set, it returns at once.
        /// </summary>
        public void InitialisePreferences()
        {
            if (_preferences != null)
            {
                return;
            }

            // An empty or missing value skips deserialisation and goes straight to the default
            // branch below.
            var json =  GetCurrentStringValue(SettingType, UserSettingId.UserPreferences);
            if(!string.IsNullOrEmpty(json))
            { 
                try
                {
                    _preferences = JsonConvertHelper.Deserialise<UserPreferenceCollection>(json);
                }
                catch (Exception e)
                {
                    // The exception is swallowed and only logged, so bad stored JSON quietly
                    // becomes a fresh default that then overwrites it.
                    Log.MissingConfigurationSetting("Failed to deserialise User Settings preferences object from DB : " + e.Message);
                }
            }

            if (_preferences == null) // New Setting DB Setting Record or DeSerialization Problem?
            {
                // The empty collection is serialised into the setting before CommitAll, so the
                // stored value matches the in-memory object from the start.
                _preferences = new UserPreferenceCollection();
                PreferencesOnChanged(null, null);  // Force a commit of DB Setting
                CommitAll();
            }

            // Record is either read from DB or made 1st time - hook the changed event to DB serialisation
            _preferences.Changed -= PreferencesOnChanged;
            // Removing first means the handler is attached exactly once, because removing a
            // handler that is not subscribed does nothing in C#.
            _preferences.Changed += PreferencesOnChanged;
        }

        /// <summary>
        /// Same load, default and hook sequence as InitialisePreferences, applied to the
        /// FilterSettings record.
        /// </summary>
        private void InitialiseFilterPreferences()
        {
            if (_filterPreferences != null)
            {
                return;
            }

            var json = GetCurrentStringValue(SettingType, UserSettingId.FilterSettings);
            if(!string.IsNullOrEmpty(json))
            { 
                try
                {
                    _filterPreferences = JsonConvertHelper.Deserialise<UserDefaultFilterPreference>(json);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Filter preferences object from DB : " + e.Message);
                }
            }

            if (_filterPreferences == null) // New Setting DB Setting Record or DeSerialization Problem?
            {
                _filterPreferences = new UserDefaultFilterPreference();
                FilterSettingsChanged(null,null);
                CommitAll();
            }

            // Record is either read from DB or made 1st time - hook the changed event to DB serialisation
            _filterPreferences.Changed -= FilterSettingsChanged;
            _filterPreferences.Changed += FilterSettingsChanged;
        }

        /// <summary>
        /// Loads all of this user's settings, keyed by the User table and UserId. RunLazyLoading
        /// also uses it.
        /// </summary>
        public ICollection<ISetting> Select()
        {
            return Select(SettingType, UserId, DramevioTableId.User);
        }

        /// <summary>
        /// Only changes the current value; nothing here commits it, unlike the property setters.
        /// </summary>
        public void UpdateMultiSettingValue(UserSettingId settingId, string value)
        {
            SetCurrentStringValue(SettingType, settingId, value);
        }

        /// <summary>
        /// Reads one row from the data layer rather than from memory. modifiedDateOnly is passed
        /// through to the DAO unchanged.
        /// </summary>
        public ISetting SelectSettingForUser(UserSettingId settingId, bool modifiedDateOnly)
        {
            return RunToAdaptor(() => ((ISettingDao)Dao).SelectSettingForUser((int)settingId, UserId, modifiedDateOnly));
        }

        /// <summary>
        /// Refreshes an already loaded setting in place from the database. The fresh row's Id finds
        /// the in-memory item, and its values are copied over field by field. Any code holding that
        /// same ISetting object therefore sees the new values.
        /// </summary>
        public bool ReloadSettingValue(UserSettingId settingId)
        {
            var dataSetting = SelectSettingForUser(settingId, false);
            // Returns false when the row is not in the database.
            if (dataSetting == null)
            {
                return false;
            }

            var lMemorySetting = ItemById(dataSetting.Id);
            // Returns false when the row exists in the database but was never loaded into Items;
            // nothing is copied in that case.
            if(lMemorySetting == null)
            {
                return false;
            }

            lMemorySetting.ModifiedDateTime = dataSetting.ModifiedDateTime;
            lMemorySetting.CreatedDateTime = dataSetting.CreatedDateTime;
            lMemorySetting.BoolValue = dataSetting.BoolValue;
            lMemorySetting.BoolValue = dataSetting.BoolValue;
            lMemorySetting.DateTimeValue = dataSetting.DateTimeValue;
            lMemorySetting.DateValue = dataSetting.DateValue;
            lMemorySetting.DecimalValue = dataSetting.DecimalValue;
            lMemorySetting.EndDateValue = dataSetting.EndDateValue;
            lMemorySetting.IntegerValue = dataSetting.IntegerValue;
            lMemorySetting.StringValue = dataSetting.StringValue;
            lMemorySetting.TextValue = dataSetting.TextValue;
            lMemorySetting.TimeValue = dataSetting.TimeValue;

            return true;
        }

        /// <summary>
        /// Linear scan that returns the first loaded item with this setting id, the User table and
        /// this UserId, or null. Unlike GetSettingId, it does not compare SettingType.
        /// </summary>
        public ISetting ItemBySettingId(UserSettingId settingId)
        {
            foreach (var mSetting in Items)
            {
                if(mSetting.SettingId == (int)settingId && mSetting.TableId == DramevioTableId.User && mSetting.RecordId == UserId)
                {
                    return mSetting;
                }
            }

            return null;
        }

        /// <summary>
        /// With fromDatabase true, it asks the DAO for the row with modifiedDateOnly set. Otherwise
        /// it uses the loaded item. Either path gives null when no setting is found.
        /// </summary>
        public DateTime? LastAuditDateTimeBySettingId(UserSettingId settingId, bool fromDatabase)
        {
            if (fromDatabase)
            {
                return SelectSettingForUser(settingId, true)?.LastAuditDateTime;
            }
            else
            {
                return ItemBySettingId(settingId)?.LastAuditDateTime;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// The base calls this to fill Items on demand, loading every setting for this user.
        /// </summary>
        protected override void RunLazyLoading()
        {
            Select();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Only refreshes the in-memory current value with the serialised collection; committing is
        /// left to whoever calls a commit later.
        /// </summary>
        private void PermissionsOnChanged(object sender, EventArgs eventArgs)
        {
            var json = JsonConvertHelper.Serialise(_permissions, false, true);
            SetCurrentStringValue(SettingType, UserSettingId.Permissions, json);
        }

        /// <summary>
        /// An empty Password is taken as a request to delete the override rather than store it.
        /// </summary>
        private void UserComplianceOverrideOnChanged(object sender, EventArgs e)
        {
            var json = JsonConvertHelper.Serialise(_userComplianceOverride, false, true);

            // Are we deleting?
            if (string.IsNullOrEmpty(_userComplianceOverride.Password)) 
            {
                // Pre-committed Delete
                var id = GetSettingId(SettingType, UserSettingId.UserComplianceOverride, UserId);
                // GetSettingId returns int?. When there is no loaded record, the id is null and
                // the lifted comparison null > 0 is false, so only the field is cleared.
                if (id > 0) // Committed Record?
                {
                    // The loaded record is deleted. Any workspace still pending for the same
                    // setting is then cancelled so it cannot write the value back.
                    DeleteItemById(id.Value);
                    var ws = GetExistingWorkSpace(SettingType, UserSettingId.UserComplianceOverride, UserId);
                    ws?.Cancel(); // Cancel Pending Action
                }
                // Clearing the field makes the next UserComplianceOverride read run the
                // initialiser again.
                _userComplianceOverride = null; // Null Entry
                return;
            }

            // Reached only when a Password is present; the serialised override becomes the current
            // value.
            SetCurrentStringValue(SettingType, UserSettingId.UserComplianceOverride, json);
        }
        private void PreferencesOnChanged(object sender, EventArgs e)
        {
            var json = JsonConvertHelper.Serialise(_preferences, false, true);
            SetCurrentStringValue(SettingType, UserSettingId.UserPreferences, json);
        }

        /// <summary>
        /// Mirrors PreferencesOnChanged for the default filter object.
        /// </summary>
        private void FilterSettingsChanged(object sender, EventArgs args)
        {
            var json = JsonConvertHelper.Serialise(_filterPreferences, false, true);
            SetCurrentStringValue(SettingType, UserSettingId.FilterSettings, json);
        }

        /// <summary>
        /// Writes the serialised KPI settings into the KpiOption setting without committing.
        /// </summary>
        private  void KpiSettingsOnChanged(object sender, EventArgs e)
        {
            var json = JsonConvertHelper.Serialise(_userKpiSettings, false, true);
            SetCurrentStringValue(SettingType, UserSettingId.KpiOption, json);
        }

        /// <summary>
        /// Writes the serialised live placement filters into the LivePlacementsFilters setting
        /// without committing.
        /// </summary>
        private  void LivePlacementFilterSettingsOnChanged(object sender, EventArgs e)
        {
            var json = JsonConvertHelper.Serialise(_userLivePlacementsFilterSetting, false, true);
            SetCurrentStringValue(SettingType, UserSettingId.LivePlacementsFilters, json);
        }

        /// <summary>
        /// Writes the serialised live job filters into the LiveJobsFilters setting without
        /// committing.
        /// </summary>
        private  void LiveJobsFilterSettingsOnChanged(object sender, EventArgs e)
        {
            var json = JsonConvertHelper.Serialise(_userLiveJobsFilterSetting, false, true);
            SetCurrentStringValue(SettingType, UserSettingId.LiveJobsFilters, json);
        }

        /// <summary>
        /// Same load, default and hook sequence as the other groups. A deserialisation failure here
        /// is logged as a warning.
        /// </summary>
        private void InitialisePermissions()
        {
            if (_permissions != null)
            {
                return;
            }

            var json = GetCurrentStringValue(SettingType, UserSettingId.Permissions);
            if(!string.IsNullOrEmpty(json))
            { 
                try
                {
                    _permissions = JsonConvertHelper.Deserialise<UserPermissionCollection>(json);
                }
                catch (Exception e)
                {
                    // The failure is only logged; the null field then drives the default branch
                    // below.
                    Log.Warning("Failed to deserialise the User Settings permissions object : " + e.Message);
                }
            }

            if (_permissions == null) // New Setting DB Setting Record or DeSerialization Problem?
            {
                _permissions = new UserPermissionCollection();
                PermissionsOnChanged(null, null);
                CommitAll();
            }

            _permissions.Changed -= PermissionsOnChanged;
            _permissions.Changed += PermissionsOnChanged;
        }

        /// <summary>
        /// Follows the shared pattern, except for the default branch, which depends on the delete
        /// path in UserComplianceOverrideOnChanged.
        /// </summary>
        private void InitialiseUserComplianceOverride()
        {
            if (_userComplianceOverride != null)
            {
                return;
            }

            // Stored JSON with a Password deserialises to a live override; with none stored, the
            // default branch runs.
            var json = GetCurrentStringValue(SettingType, UserSettingId.UserComplianceOverride);
            if (!string.IsNullOrEmpty(json))
            {
                try
                {
                    _userComplianceOverride = JsonConvertHelper.Deserialise<UserComplianceOverride>(json);
                }
                catch (Exception e)
                {
                    Log.Warning("Failed to deserialise the User Compliance Override object : " + e.Message);
                }
            }

            if (_userComplianceOverride == null) // New Setting DB Setting Record or DeSerialization Problem?
            {
                var defaultOverride = new UserComplianceOverride();
                _userComplianceOverride = defaultOverride;
                // A new default override has no Password, so this call takes the delete path
                // rather than saving json. It also sets the field to null, so the default is put
                // back afterwards before the Changed hooks below are attached. Keep this in mind
                // before changing the delete check.
                UserComplianceOverrideOnChanged(null, null);
                CommitAll();
                _userComplianceOverride = defaultOverride;
            }

            // The Changed hook is attached to whichever object ends up in the field, whether it
            // was loaded or restored as the default.
            _userComplianceOverride.Changed -= UserComplianceOverrideOnChanged;
            _userComplianceOverride.Changed += UserComplianceOverrideOnChanged;
        }

        /// <summary>
        /// Same sequence as the other groups, but the stored JSON is read through the
        /// IUserKpiSettings type.
        /// </summary>
        private void InitialiseKpiSettings()
        {
            if (_userKpiSettings != null)
            {
                return;
            }

            var json = GetCurrentStringValue(SettingType, UserSettingId.KpiOption);
            if(!string.IsNullOrEmpty(json)) 
            { 
                try
                {
                    _userKpiSettings = JsonConvertHelper.Deserialise<IUserKpiSettings>(json);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise the User Settings KPI object : " + e.Message);
                }
            }

            if (_userKpiSettings == null) // New Setting DB Setting Record or DeSerialization Problem?
            {
                _userKpiSettings = new UserKpiSettings();
                KpiSettingsOnChanged(null, null);
                CommitAll();
            }

            _userKpiSettings.Changed -= KpiSettingsOnChanged;
            _userKpiSettings.Changed += KpiSettingsOnChanged;
        }

        /// <summary>
        /// Shared load, default and hook sequence for the live placement filter setting.
        /// </summary>
        private void InitialiseLivePlacementFilterSettings()
        {
            if (_userLivePlacementsFilterSetting != null)
            {
                return;
            }

            var json = GetCurrentStringValue(SettingType, UserSettingId.LivePlacementsFilters);
            if(!string.IsNullOrEmpty(json)) 
            { 
                try
                {
                    _userLivePlacementsFilterSetting =
                        JsonConvertHelper.Deserialise<UserLivePlacementsFilterSettings>(json);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise the User Settings Live Placement Filter object : " + e.Message);
                }
            }

            if (_userLivePlacementsFilterSetting == null) // New Setting DB Setting Record or DeSerialization Problem?
            {
                _userLivePlacementsFilterSetting = new UserLivePlacementsFilterSettings();
                LivePlacementFilterSettingsOnChanged(null, null);
                CommitAll();
            }

            _userLivePlacementsFilterSetting.Changed -= LivePlacementFilterSettingsOnChanged;
            _userLivePlacementsFilterSetting.Changed += LivePlacementFilterSettingsOnChanged;
        }

        /// <summary>
        /// Shared load, default and hook sequence for the live job filter setting.
        /// </summary>
        private void InitialiseLiveJobFilterSettings()
        {
            if (_userLiveJobsFilterSetting != null)
            {
                return;
            }

            var json = GetCurrentStringValue(SettingType, UserSettingId.LiveJobsFilters);
            if(!string.IsNullOrEmpty(json)) 
            { 
                try
                {
                    _userLiveJobsFilterSetting =
                        JsonConvertHelper.Deserialise<UserLiveJobsFilterSettings>(json);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise the User Settings UserLiveJobsFilterSettings object : " + e.Message);
                }
            }

            if (_userLiveJobsFilterSetting == null) // New Setting DB Setting Record or DeSerialization Problem?
            {
                _userLiveJobsFilterSetting = new UserLiveJobsFilterSettings();
                LiveJobsFilterSettingsOnChanged(null, null);
                CommitAll();
            }

            _userLiveJobsFilterSetting.Changed -= LiveJobsFilterSettingsOnChanged;
            _userLiveJobsFilterSetting.Changed += LiveJobsFilterSettingsOnChanged;
        }
        /// <summary>
        /// Finds the first pending workspace whose item matches type, setting id, the User table
        /// and the given user, or returns null. It is used to cancel a pending change when the
        /// compliance override is deleted.
        /// </summary>
        private IWorkspace<ISetting> GetExistingWorkSpace(SettingType settingType, UserSettingId settingId,int userId)
        {
            foreach (var workspace in WorkSpaces)
            {
                if (workspace.Item.SettingType == settingType && workspace.Item.SettingId == (int) settingId &&
                    workspace.Item.TableId == DramevioTableId.User && workspace.Item.RecordId == userId)
                {
                    return workspace;
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike ItemBySettingId, it also matches SettingType and takes the user id as a
        /// parameter. It returns the record's Id, or null when nothing is loaded for it.
        /// </summary>
        protected int? GetSettingId(SettingType settingType, UserSettingId settingId, int userId)
        {
            foreach (var setting in Items)
            {
                if (setting.SettingType == settingType && setting.SettingId == (int)settingId &&
                    setting.TableId == DramevioTableId.User && setting.RecordId == userId)
                {
                    return setting.Id;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs after the base setup, so these two assignments win over anything the base call sets
        /// on the new item.
        /// </summary>
        protected override void OnCreateWorkspace(IWorkspace<ISetting> workSpace)
        {
            base.OnCreateWorkspace(workSpace);
            workSpace.Item.RecordId = UserId;
            workSpace.Item.TableId = DramevioTableId.User;
        }

        #endregion

        /// <summary>
        /// The null-conditional call makes this a no-op when nobody has subscribed to Refreshed.
        /// </summary>
        protected virtual void OnRefreshed()
        {
            Refreshed?.Invoke(this, EventArgs.Empty);
        }
    }

}
