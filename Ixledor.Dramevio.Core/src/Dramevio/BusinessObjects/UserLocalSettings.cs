/*
 * Holds one user's settings for this machine as a data contract, with each member serialized under
 * the name given in its DataMember attribute. Every property setter stores its value and calls
 * OnChanged from the base class. Many setters first return early when the value is unchanged,
 * while others raise the change on every assignment. Profile image paths are kept in a dictionary
 * keyed by user id, and record card visibility in a list keyed by table id and submission level.
 * The update methods create these collections on first use, and the read methods treat a missing
 * collection as having no entries. OutlookSignatureFile is derived from two stored strings and
 * carries no DataMember attribute.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Definition of the local userSettings class.
    /// Contains all of the application settings local to that user
    /// </summary>
    [DataContract]
    public class UserLocalSettings : BasePropertyChangedObject, IUserLocalSettings
    {
        #region member variables

        private double _applicationScale;
        private int _languageId;

        private string _userName;
        private string _password;
        private int _brandId;
        private bool _allowPasswordSaving;

        private string _clientServerFolder;
        private DateTime _lastMetaUpdateDateTime;

        private DramevioApplicationId _lastLoadedApplicationId;
        /// <summary>
        /// Maps a user id to that user's profile image path; null until assigned through
        /// ProfilePaths or until UpdateUserProfileImagePath first needs it.
        /// </summary>
        private Dictionary<int, string> _profilePaths;

        private DramevioTableId _lastMainTableIdOpened;
        /// <summary>
        /// Starts true for an instance built by the constructor, while the other bool fields start
        /// false.
        /// </summary>
        private bool _isMainMenuOpen = true;

        private bool _savePassword;

        // RecordCard
        private List<RecordCardVisibility> _submissionRecordCardVisibilities;

        private string _dataExportDirectory;

        // Outlook signature
        private string _outlookSignatureFolder;
        /// <summary>
        /// Signature name without an extension; OutlookSignatureFile adds the .htm suffix when
        /// building the full path.
        /// </summary>
        private string _outlookSignature;
        private AfterDataExportAction _afterDataExportAction;

        //This holds the size and location for the search window when it is popped out.
        private Rect _searchPopOutLocation;

        // Scheduled Calls window
        private Rect _scheduledCallsPopOutLocation;
        private bool _isScheduledCallsWindowStateMaximised;

        // Search window
        private bool _isSearchWindowStateMaximised;

        /// <summary>
        /// This holds a current Launcher version that the user is working in.
        /// </summary>
        private string _currentLauncherVersion;

        #endregion member variables

        #region constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public UserLocalSettings()
        {
            this._allowPasswordSaving = false;
        }

        #endregion constructors

        #region properties

        [DataMember(Name = "ApplicationScale")]
        public double ApplicationScale
        {
            get
            {
                return this._applicationScale;
            }

            // Unlike LanguageId and several others, this setter has no equality check, so
            // assigning the same scale again still calls OnChanged.
            set
            {
                this._applicationScale = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "LanguageId")]
        public int LanguageId
        {
            get
            {
                return this._languageId;
            }

            set
            {
                if (this._languageId == value)
                {
                    return;
                }

                this._languageId = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "UserName")]
        public string UserName
        {
            get
            {
                return this._userName;
            }

            set
            {
                // String == compares ordinally and is case-sensitive, so a name that differs only
                // by case counts as a change and raises OnChanged.
                if (this._userName == value)
                {
                    return;
                }

                this._userName = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "Password")]
        public string Password
        {
            get
            {
                return this._password;
            }

            set
            {
                if (this._password == value)
                {
                    return;
                }

                this._password = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "BrandId")]
        public int BrandId
        {
            get
            {
                return this._brandId;
            }

            set
            {
                if (this._brandId == value)
                {
                    return;
                }

                this._brandId = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Although marked obsolete, it still carries a DataMember attribute, so its value keeps
        /// being serialized with the rest of the settings.
        /// </summary>
        [Obsolete("Moved to lc.dat")]
        [DataMember(Name = "AllowPasswordSaving")]
        public bool AllowPasswordSaving
        {
            get
            {
                return this._allowPasswordSaving;
            }
            set
            {
                if (this._allowPasswordSaving == value)
                {
                    return;
                }

                this._allowPasswordSaving = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// (Remove later) - used to serialize in user settings ; however we've moved them to lc.dat
        /// </summary>
        [Obsolete("Moved to lc.dat")]
        [DataMember(Name = "SavePassword")]
        public bool SavePassword
        {
            get
            {
                return this._savePassword;
            }
            // There is no equality check here, unlike AllowPasswordSaving, so each assignment
            // raises OnChanged.
            set
            {
                this._savePassword = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "ClientServerFolder")]
        public string ClientServerFolder
        {
            get
            {
                return this._clientServerFolder;
            }

            set
            {
                if (this._clientServerFolder == value)
                {
                    return;
                }

                this._clientServerFolder = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "LastMetaUpdateDateTime")]
        public DateTime LastMetaUpdateDateTime
        {
            get
            {
                return this._lastMetaUpdateDateTime;
            }

            set
            {
                // DateTime equality compares ticks only and ignores Kind, so a value with equal
                // ticks but a different Kind counts as unchanged and raises nothing.
                if (this._lastMetaUpdateDateTime == value)
                {
                    return;
                }

                this._lastMetaUpdateDateTime = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "LastLoadedApplicationId")]
        public DramevioApplicationId LastLoadedApplicationId
        {
            get
            {
                return this._lastLoadedApplicationId;
            }

            set
            {
                if (this._lastLoadedApplicationId == value)
                {
                    return;
                }

                this._lastLoadedApplicationId = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "ProfilePaths")]
        public Dictionary<int, string> ProfilePaths
        {
            get
            {
                return this._profilePaths;
            }

            set
            {
                // This is a reference comparison: a different dictionary with the same entries
                // still raises OnChanged, while edits made through the returned dictionary raise
                // nothing.
                if (this._profilePaths == value)
                {
                    return;
                }

                this._profilePaths = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "LastMainTableIdOpened")]
        public DramevioTableId LastMainTableIdOpened
        {
            get
            {
                return this._lastMainTableIdOpened;
            }

            // There is no equality check, so selecting the same table again still raises
            // OnChanged.
            set
            {
                this._lastMainTableIdOpened = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "IsMainMenuOpen")]
        public bool IsMainMenuOpen
        {
            get
            {
                return this._isMainMenuOpen;
            }

            set
            {
                this._isMainMenuOpen = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "SubmissionRecordCardVisibilities")]
        public List<RecordCardVisibility> SubmissionRecordCardVisibilities
        {
            get
            {
                return this._submissionRecordCardVisibilities;
            }

            // Only the list reference is replaced here; adding, removing or editing entries of the
            // current list does not pass through this setter.
            set
            {
                this._submissionRecordCardVisibilities = value;
                this.OnChanged();
            }
        }        

        [DataMember(Name = "DataExportDirectory")]
        public string DataExportDirectory
        {
            get
            {
                return this._dataExportDirectory;
            }

            set
            {
                this._dataExportDirectory = value;
                OnChanged();
            }
        }

        [DataMember(Name = "OutlookSignatureFolder")]
        public string OutlookSignatureFolder
        {
            get
            {
                return this._outlookSignatureFolder;
            }
            set
            {
                if (this._outlookSignatureFolder == value)
                {
                    return;
                }

                this._outlookSignatureFolder = value;
                this.OnChanged();
            }
        }

        [DataMember (Name = "OutlookSignature")]
        public string OutlookSignature
        {
            get
            {
                return this._outlookSignature;
            }
            set
            {
                this._outlookSignature = value;
                OnChanged();
            }
        }

        /// <summary>
        /// This is derived and not a data member. If either part is null or empty the result is
        /// null. Otherwise a folder Sigs and a signature Work give Sigs joined by Path.Combine to
        /// Work.htm.
        /// </summary>
        public string OutlookSignatureFile
        {
            get
            {
                return string.IsNullOrEmpty(this.OutlookSignatureFolder) || string.IsNullOrEmpty(this.OutlookSignature) ? null :
                    System.IO.Path.Combine(this.OutlookSignatureFolder, this.OutlookSignature + ".htm");
            }
        }

        [DataMember(Name = "AfterDataExportAction")]
        public AfterDataExportAction AfterDataExportAction
        {
            get
            {
                return this._afterDataExportAction;
            }

            set
            {
                this._afterDataExportAction = value;
                OnChanged();
            }
        }

        /// <summary>
        /// This represents the location and size of the Search window.
        /// </summary>
        [DataMember(Name = "SearchPopOutLocation")]
        public Rect SearchPopOutLocation
        {
            get
            {
                return this._searchPopOutLocation;
            }
            // Rect is a value type, so the size and position are stored as a copy; with no
            // equality check, each assignment raises OnChanged.
            set
            {
                this._searchPopOutLocation = value;
                OnChanged();
            }
        }

        /// <summary>
        /// This represents the location and size of the Scheduled Calls window.
        /// </summary>
        [DataMember(Name = "ScheduledCallsPopOutLocation")]
        public Rect ScheduledCallsPopOutLocation
        {
            get
            {
                return this._scheduledCallsPopOutLocation;
            }
            set
            {
                this._scheduledCallsPopOutLocation = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsScheduledCallsWindowStateMaximised")]
        public bool IsScheduledCallsWindowStateMaximised
        {
            get
            {
                return this._isScheduledCallsWindowStateMaximised;
            }
            set
            {
                if (this._isScheduledCallsWindowStateMaximised == value)
                {
                    return;
                }

                this._isScheduledCallsWindowStateMaximised = value;
                this.OnChanged();
            }
        }

        [DataMember(Name = "IsSearchWindowStateMaximised")]
        public bool IsSearchWindowStateMaximised
        {
            get
            {
                return this._isSearchWindowStateMaximised;
            }
            set
            {
                if (this._isSearchWindowStateMaximised == value)
                {
                    return;
                }

                this._isSearchWindowStateMaximised = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// This gets or sets the current Launcher version of the user.
        /// </summary>
        [DataMember(Name = "CurrentLauncherVersion")]
        public string CurrentLauncherVersion
        {
            get
            {
                return this._currentLauncherVersion;
            }
            set
            {
                if (this._currentLauncherVersion == value)
                {
                    return;
                }

                this._currentLauncherVersion = value;
                this.OnChanged();
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Updates the Profile Image file path for the given user (on this computer).
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="filePath"></param>
        /// <returns>True if this needs to be saved</returns>
        public bool UpdateUserProfileImagePath(int userId, string filePath)
        {
            // The dictionary is created on first use, so a path can be recorded before
            // ProfilePaths was ever loaded or assigned. This bypasses the property setter, so no
            // extra notification fires here.
            if (this._profilePaths == null)
            {
                this._profilePaths = new Dictionary<int, string>();
            }

            // A user stored with a null path is treated like a missing user, and the assignment
            // below overwrites its existing entry.
            var oldFilePath = this._profilePaths.ContainsKey(userId) ? this._profilePaths[userId] : null;
            // Paths are compared case-insensitively using the current culture. With user 5 stored
            // as Pics\a.png, passing PICS\A.PNG returns false and leaves the entry alone, while
            // passing Pics\b.png overwrites it and returns true.
            if (oldFilePath != null && string.Equals(oldFilePath, filePath, StringComparison.CurrentCultureIgnoreCase))
            {
                return false;
            }

            // The indexer adds a missing key or replaces an existing one. OnChanged is called
            // directly because the dictionary is changed in place rather than reassigned. A null
            // filePath for a new user is stored and still returns true.
            this._profilePaths[userId] = filePath;
            OnChanged();
            return true;
        }

        /// <summary>
        /// Gets the Profile Path for the user with the given UserId.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public string GetUsersProfilePath(int userId)
        {
            // Returns null in two cases. When no dictionary exists, the null-conditional call is
            // skipped and the local keeps its null. When the id is absent, TryGetValue sets the
            // out value to null.
            string profilePath = null;
            _profilePaths?.TryGetValue(userId, out profilePath);
            return profilePath;
        }

        /// <summary>
        /// Visibility defaults to true: with no list, or with no entry matching both the table id
        /// and the submission level, the card is shown. Only the first matching entry is consulted.
        /// </summary>
        public bool IsRecordCardVisible(DramevioTableId tableId, PersonSubmissionLevelRecordType submissionLevel)
        {
            if (this.SubmissionRecordCardVisibilities == null)
            {
                return true;
            }

            foreach (var setting in SubmissionRecordCardVisibilities)
            {
                if (setting.TableId == tableId && setting.SubmissionLevel == submissionLevel)
                {
                    return setting.IsVisible;
                }
            }

            return true;
        }

        public void UpdateRecordCardVisibility(DramevioTableId tableId, PersonSubmissionLevelRecordType submissionLevel, bool isVisible)
        {
            if (this.SubmissionRecordCardVisibilities == null)
            {
                // Creating the list goes through the property setter, so OnChanged fires once
                // here. The in-place edit and the append below call no OnChanged from this method.
                this.SubmissionRecordCardVisibilities = new List<RecordCardVisibility>();
            }

            bool updated = false;
            foreach (var setting in this.SubmissionRecordCardVisibilities)
            {
                // The loop stops at the first match, so only that entry is updated, which is also
                // the one IsRecordCardVisible reads.
                if (setting.TableId == tableId && setting.SubmissionLevel == submissionLevel)
                {
                    setting.IsVisible = isVisible;
                    updated = true;
                    break;
                }
            }

            // No entry matched the pair, so a new one is appended; later calls for the same pair
            // then find and edit it instead of adding another.
            if (!updated)
            {
                SubmissionRecordCardVisibilities.Add(new RecordCardVisibility
                {
                    TableId = tableId,
                    SubmissionLevel = submissionLevel,
                    IsVisible = isVisible
                });
            }
        }

        #endregion methods
    }
}
