using System;
using System.IO;
using Ixledor.Common.BusinessObjects.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Manager used to find paths relative to an application, database instance and user
    /// </summary>
    public class ApplicationDataManager : IApplicationDataManager
    {
        #region Constants
        /// <summary>
        /// Builds the fixed folder layout under the roaming AppData folder, for example
        /// AppData\Ixledor\Dramevio9\&lt;database guid&gt;\Global\Cache\lgs\1 for the image cache.
        /// Renaming any of these moves existing caches and settings out of reach.
        /// </summary>
        private const string IxledorFolderName = "Ixledor";
        private const string Dramevio9FolderPath = "Ixledor\\Dramevio9";
        private const string GlobalFolderName = "Global";
        private const string DataFolderName = "Data";
        private const string UserFolderName = "User";
        private const string CacheFolderName = "Cache";
        private const string GeoLocationCacheFolderName = "GeoLocationCache";
        private const string NewRecordsFolderName = "NewRecord";
        private const string MetaDataFolderName = "MetaData";
        private const string DocumentFolderName = "Documents";
        private const string DownloadFolderName = "Download";
        private const string ImageFolderName = "lgs";
        private const string ApplicantImageFolderName = "A";
        private const string CommunityPostImageFolderName = "CP";
        private const string CompanyImageFolderName = "C";
        private const string UserCoverImageFolderName = "U";
        private const string IntegrationImageFolderName = "IG";
        /// <summary>
        /// Part of the image cache path, so changing the number points the client at a new, empty
        /// image folder and leaves the old images where they were.
        /// </summary>
        private const int ImageCacheVersion = 1;
        private const string LanguageFolderName = "Languages";
        private const string AppFolderName = "App";
        private const string TempFolderName = "Temp";
        private const string OutlookFolderName = "Outlook";
        private const string SpoolFolderName = "Spool";
        private const string IncomingFolderName = "In";
        private const string OutgoingFolderName = "Out";
        private const string SentItemsFolderName = "Sent";
        private const string DocumentCheckoutFolderName = "Checkout";
        private const string LocalSettingJsonFileName = "settings.json";
        public const string OutgoingAttachmentFolderName = "Att";
        /// <summary>
        /// Part of every table cache file name, so changing the number makes existing cache files
        /// no longer be found rather than read in an old format.
        /// </summary>
        private const int JsonMetaDataVersion = 2;
        private const string ApplicationDataFileExtension = ".dat";
        private const string DRAMEVIO_BINARY_DATA_HELPER_KEY = "<binary-data-helper-key>";
        #endregion

        #region Fields
        private UserLocalSettings _userLocalSettings;
        private bool _userLocalSettingsIsChanged;
        private string _globalCacheFolderPath;
        private string _globalGeoLocationCacheFolderPath;
        private string _globalCacheMetaDataFolderPath;
        private string _globalCacheImageFolderPath;
        private string _userRootFolderPath;
        private string _userCacheRootFolderPath;
        private string _userDocumentRootFolderPath;
        private string _localSettingsFilePath;
        private string _documentCheckoutFolderPath;
        private string _outlookRootFolderPath;
        private string _outlookSpoolFolderPath;
        private string _outlookCacheFolderPath;
        private string _outlookTempFolderPath;
        private string _outlookIncomingFolderPath;
        private string _outlookOutgoingFolderPath;
        private string _outlookSentItemsFolderPath;
        private static string _languageFolderName;
        private string _dramevioApplicationFolderPath;
        private string _tempFolderPath;
        private string _globalCacheApplicantImageFolderPath;
        private string _globalCacheCommunityPostImageFolderPath;
        private string _globalCacheCompanyImageFolderPath;
        private string _globalCacheUserCoverImageFolderPath;
        private string _globalDataFolderPath;
        /// <summary>
        /// Static, so every instance shares it and the last constructor or UpdateCredential call
        /// decides whether any instance creates folders.
        /// </summary>
        private static bool _databaseGuidOk;
        private string _documentDownloadPath;
        private string _newRecordCacheRootFolderPath;
        /// <summary>
        /// Stays false when running inside dramevio9Launcher.exe, so that process never writes
        /// settings.json, whether from an explicit save or from the finalizer.
        /// </summary>
        private readonly bool _allowSaveUserLocalSettings;
        private string _dramevio9Folder;
        private string _globalCacheIntegrationImageFolderPath;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor that takes a database instance guid and a context user identifier
        /// </summary>
        /// <param name="databaseInstanceGuid">The database instance that this manager is for</param>
        /// <param name="contextUserIdentifier">The user context within the database that this manager is for</param>
        public ApplicationDataManager(Guid databaseInstanceGuid, int contextUserIdentifier, IMetaTableUpdateManager metaTableUpdateManager)
        {
            DatabaseInstanceUniqueIdentifier = databaseInstanceGuid;
            // An empty guid stops CreateDirectory from creating anything. Paths are still built
            // and returned, but they contain the empty guid and their folders are not created.
            _databaseGuidOk = databaseInstanceGuid != Guid.Empty;
            UserIdentifier = contextUserIdentifier;
            MetaTableUpdateManager = metaTableUpdateManager;
            if (AppDomain.CurrentDomain.FriendlyName != "dramevio9Launcher.exe")
            {
                _allowSaveUserLocalSettings = true;
            }
            // Runs after the identifiers are set, because the settings path depends on both the
            // database guid and the user id.
            LoadUserLocalSettings();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ApplicationDataManager()
        {
            // Runs on the finalizer thread at an unpredictable time. It saves only settings
            // changed since the last save, and never in the launcher process.
            if (_allowSaveUserLocalSettings && _userLocalSettingsIsChanged)
            {
                SaveUserLocalSettings();
            }
        }
        #endregion

        #region Public Properties
        public IMetaTableUpdateManager MetaTableUpdateManager { get; set; }

        /// <summary>
        /// Gets the database instance unique identifier.
        /// </summary>
        /// <value>
        /// The database instance unique identifier.
        /// </value>
        public Guid DatabaseInstanceUniqueIdentifier { get; private set; }

        /// <summary>
        /// Gets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public int UserIdentifier { get; private set; }

        /// <summary>
        /// Gets the local settings for the current user in the current database.
        /// </summary>
        /// <value>
        /// The local settings for the current user in the current database.
        /// </value>
        public IUserLocalSettings UserLocalSettings
        {
            get
            {
                // Handle where the user Local Settings has not got loaded yet.
                if (_userLocalSettings == null)
                {
                    // Loads lazily if the settings are null. When the file is missing or
                    // unreadable this yields empty settings, not null.
                    LoadUserLocalSettings();
                }
                return _userLocalSettings;
            }
            private set
            {
                // Unhooks the old object before replacing it, so a discarded settings object can
                // no longer mark this manager as changed.
                if (_userLocalSettings != null)
                {
                    _userLocalSettings.Changed -= OnUserLocalSettingsChanged;
                }
                // A value of any other IUserLocalSettings type becomes null here, and it is not
                // subscribed.
                _userLocalSettings = value as UserLocalSettings;
                if (_userLocalSettings != null)
                {
                    _userLocalSettings.Changed += OnUserLocalSettingsChanged;
                }
            }
        }

        /// <summary>
        /// Gets the global cache folder path, which is unique to the database instance.
        /// </summary>
        public string GlobalCacheFolderPath
        {
            get
            {
                // Every cached path below is built once and reused. Only the fields reset in
                // UpdateCredential or SetNewUserId are rebuilt after the database or user changes.
                if (!string.IsNullOrEmpty(_globalCacheFolderPath))
                {
                    return _globalCacheFolderPath;
                }

                _globalCacheFolderPath = Path.Combine(Dramevio9Folder, GlobalFolderName, CacheFolderName);
                CreateDirectory(_globalCacheFolderPath);

                return _globalCacheFolderPath;
            }
        }

        public string GlobalGeoLocationCacheFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_globalGeoLocationCacheFolderPath))
                {
                    return _globalGeoLocationCacheFolderPath;
                }

                _globalGeoLocationCacheFolderPath = Path.Combine(Dramevio9Folder, GlobalFolderName, GeoLocationCacheFolderName);
                CreateDirectory(_globalGeoLocationCacheFolderPath);

                return _globalGeoLocationCacheFolderPath;
            }
        }

        public string GlobalDataFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_globalDataFolderPath))
                {
                    return _globalDataFolderPath;
                }

                _globalDataFolderPath = Path.Combine(Dramevio9Folder, DataFolderName);
                CreateDirectory(_globalDataFolderPath);

                return _globalDataFolderPath;
            }
        }

        public string NewRecordCacheRootFolder
        {
            get
            {
                if (!string.IsNullOrEmpty(_newRecordCacheRootFolderPath))
                {
                    return _newRecordCacheRootFolderPath;
                }

                _newRecordCacheRootFolderPath = Path.Combine(UserCacheRootFolderPath, NewRecordsFolderName);
                CreateDirectory(_newRecordCacheRootFolderPath);

                return _newRecordCacheRootFolderPath;
            }
        }

        /// <summary>
        /// Gets the global cache meta data folder path, which is unique to the database instance.
        /// </summary>
        public string GlobalCacheMetaDataFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_globalCacheMetaDataFolderPath))
                {
                    return _globalCacheMetaDataFolderPath;
                }

                _globalCacheMetaDataFolderPath = Path.Combine(GlobalCacheFolderPath, MetaDataFolderName);
                CreateDirectory(_globalCacheMetaDataFolderPath);

                return _globalCacheMetaDataFolderPath;
            }
        }

        /// <summary>
        /// Gets the global cache image folder path, which is unique to the database instance.
        /// </summary>
        public string GlobalCacheImageFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_globalCacheImageFolderPath))
                {
                    return _globalCacheImageFolderPath;
                }

                _globalCacheImageFolderPath = Path.Combine(GlobalCacheFolderPath, ImageFolderName, ImageCacheVersion.ToString());
                CreateDirectory(_globalCacheImageFolderPath);

                return _globalCacheImageFolderPath;
            }
        }

        /// <summary>
        /// Gets the global cache image folder path, which is unique to the database instance.
        /// </summary>
        public string GlobalCacheApplicantImageFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_globalCacheApplicantImageFolderPath))
                {
                    return _globalCacheApplicantImageFolderPath;
                }

                _globalCacheApplicantImageFolderPath = Path.Combine(GlobalCacheImageFolderPath, ApplicantImageFolderName);
                CreateDirectory(_globalCacheApplicantImageFolderPath);

                return _globalCacheApplicantImageFolderPath;
            }
        }

        public string GlobalCacheCommunityPostImageFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_globalCacheCommunityPostImageFolderPath))
                {
                    return _globalCacheCommunityPostImageFolderPath;
                }

                _globalCacheCommunityPostImageFolderPath = Path.Combine(GlobalCacheImageFolderPath, CommunityPostImageFolderName);
                CreateDirectory(_globalCacheCommunityPostImageFolderPath);

                return _globalCacheCommunityPostImageFolderPath;
            }
        }

        /// <summary>
        /// Gets the company image cache folder path, which is unique to the database instance.
        /// </summary>
        public string GlobalCacheCompanyImageFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_globalCacheCompanyImageFolderPath))
                {
                    return _globalCacheCompanyImageFolderPath;
                }

                _globalCacheCompanyImageFolderPath = Path.Combine(GlobalCacheImageFolderPath, CompanyImageFolderName);
                CreateDirectory(_globalCacheCompanyImageFolderPath);

                return _globalCacheCompanyImageFolderPath;
            }
        }

        public string GlobalCacheIntegrationImageFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_globalCacheIntegrationImageFolderPath))
                {
                    return _globalCacheIntegrationImageFolderPath;
                }

                _globalCacheIntegrationImageFolderPath = Path.Combine(GlobalCacheImageFolderPath, IntegrationImageFolderName);
                CreateDirectory(_globalCacheIntegrationImageFolderPath);

                return _globalCacheIntegrationImageFolderPath;
            }
        }

        public string GlobalCacheUserCoverImageFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_globalCacheUserCoverImageFolderPath))
                {
                    return _globalCacheUserCoverImageFolderPath;
                }

                _globalCacheUserCoverImageFolderPath = Path.Combine(GlobalCacheImageFolderPath, UserCoverImageFolderName);
                CreateDirectory(_globalCacheUserCoverImageFolderPath);

                return _globalCacheUserCoverImageFolderPath;
            }
        }

        public string CompanyTwitterFeedHtmlFolderPath
        {
            get
            {
                return Path.Combine(GlobalCacheFolderPath, "CompanyTwitterFeed.html");
            }
        }

        /// <summary>
        /// Gets the root folder path for the specific user and the specific database, this folder is a sub-folder of the main remote folder path, meaning that all of this folder
        /// is contained within the scope of dramevio
        /// </summary>
        public string UserRootFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_userRootFolderPath))
                {
                    return _userRootFolderPath;
                }

                // The user id is written unpadded here, for example user 7 gives ...\User\7,
                // unlike the padded Outlook folders.
                _userRootFolderPath = Path.Combine(Dramevio9Folder, UserFolderName, UserIdentifier.ToString());
                CreateDirectory(_userRootFolderPath);

                return _userRootFolderPath;
            }
        }

        /// <summary>
        /// Gets the cache folder for the specific user and the specific database
        /// </summary>
        public string UserCacheRootFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_userCacheRootFolderPath))
                {
                    return _userCacheRootFolderPath;
                }

                _userCacheRootFolderPath = Path.Combine(UserRootFolderPath, CacheFolderName);
                CreateDirectory(_userCacheRootFolderPath);

                return _userCacheRootFolderPath;
            }
        }

        /// <summary>
        /// Gets the root document folder for the specific user and the specific database
        /// </summary>
        public string UserDocumentRootFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_userDocumentRootFolderPath))
                {
                    return _userDocumentRootFolderPath;
                }

                _userDocumentRootFolderPath = Path.Combine(UserRootFolderPath, DocumentFolderName);
                CreateDirectory(_userDocumentRootFolderPath);

                return _userDocumentRootFolderPath;
            }
        }

        /// <summary>
        /// Gets the full path to local settings Json file that resides under the Ixledor Dramevio 9 local application data folder
        /// </summary>
        public string LocalSettingsFilePath
        {
            get
            {
                if (!string.IsNullOrEmpty(_localSettingsFilePath))
                {
                    return _localSettingsFilePath;
                }

                // Gives <Dramevio9Folder>\User\<user id>\settings.json. The file itself is not
                // created here; reading treats a missing file as empty settings.
                _localSettingsFilePath = Path.Combine(UserRootFolderPath, LocalSettingJsonFileName);

                return _localSettingsFilePath;
            }
        }

        /// <summary>
        /// Gets the full path to the check out folder that resides under the Ixledor Dramevio 9 local application data folder
        /// </summary>
        public string DocumentCheckoutFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_documentCheckoutFolderPath))
                {
                    return _documentCheckoutFolderPath;
                }

                _documentCheckoutFolderPath = Path.Combine(UserDocumentRootFolderPath, DocumentCheckoutFolderName);
                CreateDirectory(_documentCheckoutFolderPath);

                return _documentCheckoutFolderPath;
            }
        }

        /// <summary>
        /// File containing the outlook add-in state file.
        /// </summary>
        public string OutlookAddinStateFilePath
        {
            get
            {
                return Path.Combine(OutlookRootFolderPath, "OutlookAddinState.json");
            }
        }

        public string OutlookRootFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_outlookRootFolderPath))
                {
                    return _outlookRootFolderPath;
                }

                _outlookRootFolderPath = Path.Combine(Dramevio9Folder, OutlookFolderName);
                CreateDirectory(_outlookRootFolderPath);

                return _outlookRootFolderPath;
            }
        }

        public string OutlookSpoolFolder
        {
            get
            {
                if (!string.IsNullOrEmpty(_outlookSpoolFolderPath))
                {
                    return _outlookSpoolFolderPath;
                }

                // Built from Dramevio9Folder directly rather than from OutlookRootFolderPath, but it
                // resolves to the same parent folder.
                _outlookSpoolFolderPath = Path.Combine(Dramevio9Folder, OutlookFolderName, SpoolFolderName);
                CreateDirectory(_outlookSpoolFolderPath);

                return _outlookSpoolFolderPath;
            }
        }


        public string OutlookCacheFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_outlookCacheFolderPath))
                {
                    return _outlookCacheFolderPath;
                }

                _outlookCacheFolderPath = Path.Combine(OutlookRootFolderPath, CacheFolderName);
                CreateDirectory(_outlookCacheFolderPath);

                return _outlookCacheFolderPath;
            }
        }

        public string OutlookTempFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_outlookTempFolderPath))
                {
                    return _outlookTempFolderPath;
                }

                _outlookTempFolderPath = Path.Combine(OutlookRootFolderPath, TempFolderName);
                CreateDirectory(_outlookTempFolderPath);

                return _outlookTempFolderPath;
            }
        }

        public string OutlookIncomingFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_outlookIncomingFolderPath))
                {
                    return _outlookIncomingFolderPath;
                }

                _outlookIncomingFolderPath = Path.Combine(OutlookRootFolderPath, IncomingFolderName);
                CreateDirectory(_outlookIncomingFolderPath);

                return _outlookIncomingFolderPath;
            }
        }

        public string OutlookOutgoingFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_outlookOutgoingFolderPath))
                {
                    return _outlookOutgoingFolderPath;
                }

                // The user id is padded to four digits, for example 7 gives Out\0007. Ids of five
                // or more digits are written in full, for example 12345 stays 12345.
                _outlookOutgoingFolderPath = Path.Combine(OutlookRootFolderPath, OutgoingFolderName, UserIdentifier.ToString("D4"));
                CreateDirectory(_outlookOutgoingFolderPath);

                return _outlookOutgoingFolderPath;
            }
        }

        public string OutlookSentItemsFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_outlookSentItemsFolderPath))
                {
                    return _outlookSentItemsFolderPath;
                }

                // Uses the same four-digit padding as the outgoing folder, for example Sent\0007.
                _outlookSentItemsFolderPath = Path.Combine(OutlookRootFolderPath, SentItemsFolderName, UserIdentifier.ToString("D4"));
                CreateDirectory(_outlookSentItemsFolderPath);

                return _outlookSentItemsFolderPath;
            }
        }

        public string EmailSignatureFolderPath
        {
            get
            {
                // Sits directly under AppData and is independent of the database and user. No
                // folder is created here.
                return Path.Combine(AppDataFolder, @"Microsoft\Signatures");
            }
        }

        public string DramevioApplicationFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_dramevioApplicationFolderPath))
                {
                    return _dramevioApplicationFolderPath;
                }

                _dramevioApplicationFolderPath = Path.Combine(Dramevio9Folder, AppFolderName);
                CreateDirectory(_dramevioApplicationFolderPath);

                return _dramevioApplicationFolderPath;
            }
        }

        public string DramevioApplicationFilePath
        {
            get
            {
                return Path.Combine(DramevioApplicationFolderPath, "Dramevio.exe");
            }
        }

        /// <summary>
        /// Gets the path to a temp folder for use by dramevio 9 applications
        /// </summary>
        public string TempFolderPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_tempFolderPath))
                {
                    return _tempFolderPath;
                }

                _tempFolderPath = Path.Combine(Dramevio9Folder, TempFolderName);
                CreateDirectory(_tempFolderPath);

                return _tempFolderPath;
            }
        }

        public string DocumentDownloadPath
        {
            get
            {
                if (!string.IsNullOrEmpty(_documentDownloadPath))
                {
                    return _documentDownloadPath;
                }

                _documentDownloadPath = Path.Combine(UserRootFolderPath, DownloadFolderName);
                CreateDirectory(_documentDownloadPath);

                return _documentDownloadPath;
            }
        }

        /// <summary>
        /// Gets the path to the Ixledor Dramevio 9 root folder (under the AppData folder) on the machine.
        /// </summary>
        public static string Dramevio9RootFolder => Path.Combine(AppDataFolder, Dramevio9FolderPath);

        /// <summary>
        /// Gets the path to the login credentials file on the machine.
        /// </summary>
        public static string LoginCredentialsFilePath => Path.Combine(Dramevio9RootFolder, "lc.dat");

        /// <summary>
        /// Gets the path to the email setting password on the machine
        /// </summary>
        public static string EmailSettingCredentialsFilePath => Path.Combine(Dramevio9RootFolder, "es.dat");

        /// <summary>
        /// Gets the path to the folder this application uses to store local data (under the AppData folder).
        /// </summary>
        public string Dramevio9Folder
        {
            get
            {
                // Checks for null rather than empty, unlike the other cached paths. Every other
                // per-database path is built from this one.
                if (_dramevio9Folder != null)
                {
                    return _dramevio9Folder;
                }

                // For example AppData\Ixledor\Dramevio9\<database guid>. With an empty guid the path
                // contains the all-zero guid text, which SaveUserLocalSettings(path) checks for.
                _dramevio9Folder = Path.Combine(AppDataFolder, Dramevio9FolderPath, DatabaseInstanceUniqueIdentifier.ToString());
                CreateDirectory(_dramevio9Folder);
                return _dramevio9Folder;
            }
        }

        private static string AppDataFolder => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// Gets the path to the specified user's profile image
        /// </summary>
        public static string GetUserImageFilePath(int userId, Guid databaseGuid)
        {
            return Dramevio9RootFolder;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Updates the credentials associated with this manager, to reflect a different database and user
        /// </summary>
        /// <param name="credential"></param>
        public void UpdateCredential(ICredential credential)
        {
            if (credential != null)
            {
                DatabaseInstanceUniqueIdentifier = credential.DatabaseGuid;
                UserIdentifier = credential.UserId;
            }
            else
            {
                DatabaseInstanceUniqueIdentifier = Guid.Empty;
                UserIdentifier = 0;
            }
            // Recomputed here as well as in the constructor, because folder creation depends on
            // the new guid.
            _databaseGuidOk = DatabaseInstanceUniqueIdentifier != Guid.Empty;

            //Set all paths to null
            _globalCacheFolderPath = default(string);
            _globalDataFolderPath = default(string);
            _globalCacheMetaDataFolderPath = default(string);
            _globalCacheImageFolderPath = default(string);
            _globalCacheApplicantImageFolderPath = default(string);
            _globalCacheCommunityPostImageFolderPath = default(string);
            _globalCacheCompanyImageFolderPath = default(string);
            _globalCacheIntegrationImageFolderPath = default(string);
            _globalCacheUserCoverImageFolderPath  = default(string);
            _globalGeoLocationCacheFolderPath = default(string);
            _localSettingsFilePath = default(string);
            _userRootFolderPath = default(string);
            _userCacheRootFolderPath = default(string);
            _userDocumentRootFolderPath = default(string);
            _documentCheckoutFolderPath = default(string);
            _documentDownloadPath = default(string);
            _newRecordCacheRootFolderPath = default(string);
            _outlookRootFolderPath = default(string);
            _outlookSpoolFolderPath = default(string);
            _outlookCacheFolderPath = default(string);
            _outlookTempFolderPath = default(string);
            _outlookIncomingFolderPath = default(string);
            _outlookOutgoingFolderPath = default(string);
            _outlookSentItemsFolderPath = default(string);
            _dramevioApplicationFolderPath = default(string);
            _tempFolderPath = default(string);
            _dramevio9Folder = default(string);

            // Reloads from the new settings path, replacing the previous object and its change
            // subscription. Unsaved changes to the old settings are not written first.
            LoadUserLocalSettings();
        }

        /// <summary>
        /// Clears the folder holding temporary files for email import.
        /// </summary>
        public void ClearOutlookTempFolder()
        {
            FileIoHelper.ClearFolder(OutlookTempFolderPath);
        }

        /// <summary>
        /// Gets the path to the brand logo file for the specified brand.
        /// </summary>
        public string GetBrandLogoFilePath(int brandId)
        {
            // Repeated on each call so the folder is recreated if it was deleted after the path
            // was first cached.
            CreateDirectory(GlobalCacheImageFolderPath);

            return Path.Combine(GlobalCacheImageFolderPath,
                               string.Format("{0}_BrandLogo.png", brandId));
        }

        /// <summary>
        /// Returns the language file path for the given language id and version number.
        /// </summary>
        /// <param name="languageId">The language id</param>
        /// <param name="versionNumber">The version number</param>
        /// <returns>The language file path</returns>
        public static string GetLanguageFilePath(int languageId, string versionNumber)
        {
            // Static and shared by all instances. The folder sits under the application base
            // directory, not AppData, and is not tied to any database.
            if (string.IsNullOrEmpty(_languageFolderName))
            {
                _languageFolderName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LanguageFolderName);
                CreateDirectory(_languageFolderName);
            }
            // For example language 3 with version "1.2" gives 3_[1.2]_Language.xml.
            return Path.Combine(_languageFolderName, string.Format("{0}_[{1}]_Language.xml", languageId, versionNumber));
        }

        /// <summary>
        /// Clears the folder holding temporary files for dramevio 9.
        /// </summary>
        public void ClearTempFolder()
        {
            FileIoHelper.ClearFolder(TempFolderPath);
        }

        /// <summary>
        /// Clear temporary document folder.
        /// </summary>
        public void ClearTemporaryDocumentFolder()
        {
            FileIoHelper.ClearFolder(DocumentDownloadPath);
        }

        /// <summary>
        /// Updated any folders with the new user Id. This will mean that if the user was any user other than the database user, then the folders will be pointing to the database user folders.
        /// </summary>
        /// <param name="userId"></param>
        public void SetNewUserId(int userId)
        {
            // The user folders and the user's Outlook folders are reset here. Settings are not
            // reloaded for the new user, so the settings file path stays the previous user's.
            UserIdentifier = userId;

            //As the user identifier changed, any user folder will need to update.
            _userRootFolderPath = default(string);
            _userCacheRootFolderPath = default(string);
            _userDocumentRootFolderPath = default(string);
            _documentCheckoutFolderPath = default(string);
            _documentDownloadPath = default(string);
            _newRecordCacheRootFolderPath = default(string);
            _outlookOutgoingFolderPath = default(string);
            _outlookSentItemsFolderPath = default(string);
        }

        /// <summary>
        /// Clear all temporary folders.
        /// </summary>
        public void ClearAllTemporaryFolders()
        {
            ClearTempFolder();
            ClearTemporaryDocumentFolder();
        }

        public string GetNewRecordCacheFolder(NewRecordCacheType cacheArea)
        {
            var path = Path.Combine(NewRecordCacheRootFolder, cacheArea.ToString());
            CreateDirectory(path);
            return path;
        }

        public DateTime? GetLatestMetaDataCacheFileDateTime()
        {
            var cacheDirectory = GlobalCacheMetaDataFolderPath;
            // Throws if the folder does not exist. This can happen when folder creation was
            // skipped because the guid is empty.
            var cacheFilePath = Directory.GetFiles(cacheDirectory);

            // Stays null when the folder holds no files. When two files have the same time, the
            // first one found is kept.
            DateTime? latestFileModifiedTime = null;

            foreach (var filePath in cacheFilePath)
            {
                var modifiedTime = FileIoHelper.GetFileModifiedTime(filePath);
                if (latestFileModifiedTime != null)
                {
                    if ((modifiedTime <= latestFileModifiedTime.Value))
                    {
                        continue;
                    }
                }
                latestFileModifiedTime = modifiedTime;
            }

            return latestFileModifiedTime;
        }

        public void SaveUserLocalSettings()
        {
            if (!_allowSaveUserLocalSettings)
            {
                return;
            }

            SaveUserLocalSettings(LocalSettingsFilePath);
            // The changed flag is cleared only when a save is attempted. It stays set in the
            // launcher, where saving is not allowed.
            _userLocalSettingsIsChanged = false;
        }

        /// <summary>
        /// Update the local setting last meta-data updated value.
        /// </summary>
        public void UpdateUserLocalSettingLastMetaUpdateDateTime()
        {
            if (MetaTableUpdateManager == null)
            {
                return;
            }
            var latestUpdateTime = GetLatestMetaDataCacheFileDateTime();

            // The meaning of the arguments lies with MetaTableUpdateManager. Settings are saved
            // afterwards whether or not anything changed.
            MetaTableUpdateManager.Select(UserIdentifier, latestUpdateTime, true);

            SaveUserLocalSettings();
        }

        public bool IsCacheAvailable(DramevioTableId tableId, string extendedType = null, int? userId = null)
        {
            if (MetaTableUpdateManager == null)
            {
                return false;
            }

            // Get the date and time that the meta-data was last updated.
            var filePath = GetSettingsFilePath(tableId, extendedType);
            var metaDataLastUpdatedDateTime = MetaTableUpdateManager.LastUpdatedForTableId(tableId, userId);
            // The cache counts as available only by comparing the file with the last meta-data
            // update time for the table. When there is no update manager, it is always reported as
            // unavailable.
            return CacheHelper.IsCacheAvailable(filePath, metaDataLastUpdatedDateTime);
        }

        /// <summary>
        /// Save items to file using the binary data helper.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public void SerialiseItemsToFile<T>(System.Collections.Generic.IList<T> itemsToCache, DramevioTableId tableId, string extendedType = null, int? userId = null)
        {
            if (MetaTableUpdateManager == null)
            {
                return;
            }
            // Save data file for next time.
            var filePath = GetSettingsFilePath(tableId, extendedType);
            // When no last-updated time is known, the file is stamped ten days in the past.
            var metaDataLastUpdatedDateTime = MetaTableUpdateManager.LastUpdatedForTableId(tableId, userId) ?? DateTime.Now.AddDays(-10);
            // Reading and writing must use the same helper key, or files written earlier cannot be
            // read back.
            CacheHelper.SerialiseItemsToFile(new BinaryDataHelper(DRAMEVIO_BINARY_DATA_HELPER_KEY), itemsToCache, metaDataLastUpdatedDateTime, filePath, Path.GetFileName(filePath), true);
        }

        public System.Collections.Generic.IEnumerable<T> DeserialiseItemsFromFile<T>(DramevioTableId tableId, string extendedType = null)
        {
            var filePath = GetSettingsFilePath(tableId, extendedType);
            // Does not check the meta-data time. Callers are expected to call IsCacheAvailable
            // first.
            return CacheHelper.DeserialiseItemsFromFile<T>(new BinaryDataHelper(DRAMEVIO_BINARY_DATA_HELPER_KEY), filePath);
        }

        public bool UpdateUserProfileImagePath(int userId, string filePath)
        {
            if (UserLocalSettings == null)
            {
                LoadUserLocalSettings();
            }
            var result = UserLocalSettings.UpdateUserProfileImagePath(userId, filePath);
            if (result)
            {
                // Saves immediately only when the profile image path was actually updated.
                SaveUserLocalSettings();
            }
            return result;
        }
        #endregion

        #region Private Methods
        private static void CreateDirectory(string path)
        {
            if (!_databaseGuidOk)
            {
                return;
            }
            Directory.CreateDirectory(path);
        }

        private void LoadUserLocalSettings()
        {
            UserLocalSettings = GetUserLocalSettings(LocalSettingsFilePath);
        }

        private void OnUserLocalSettingsChanged(object sender, EventArgs e)
        {
            _userLocalSettingsIsChanged = true;
        }

        private static UserLocalSettings GetUserLocalSettings(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    // A corrupt or unreadable file is logged and replaced by empty settings, so
                    // bad settings never stop the manager from loading.
                    return JsonConvertHelper.Deserialise<UserLocalSettings>(File.ReadAllText(path), false);
                }
                catch (Exception ex)
                {
                    //CALM 201193 - If the settings won't deserialise, probably indicates a corrupt file
                    Log.Exception(ex);
                }
            }
            return new UserLocalSettings();
        }

        private void SaveUserLocalSettings(string path)
        {
            if (UserLocalSettings == null)
            {
                return;
            }

            // Skips saving when credentials have been removed, so no settings file is written
            // under an empty database guid.
            if (DatabaseInstanceUniqueIdentifier == Guid.Empty)
            {
                //CALM 199089 - If removing credentials (the database guid is empty), then skip the save process, since it is not necessary for this process
                return;
            }

            // Also refuses a path built while the guid was empty, even if the guid has since
            // changed, because the cached path may still contain it.
            if (path.Contains(Guid.Empty.ToString()))
            {
                //There is a path root generation problem - so get out.
                return;
            }

            var json = JsonConvertHelper.Serialise(UserLocalSettings, false, true);


            Action saveAction = () => File.WriteAllText(path, json);
            // Retries the write, passing a retry count of 3 and a value of 100 to the helper, in
            // case the file is briefly locked by another process.
            FileIoHelper.WriteActionWithRetries(saveAction, 3, 100);
        }

        private string GetSettingsFilePath(DramevioTableId tableId, string extendedType)
        {
            // For example table X with extended type "Open" gives XCache_Open_2.dat, and with a
            // null type gives XCache_2.dat. An empty string gives XCache__2.dat, a different file.
            var fileName = string.Format("{0}Cache{1}_{2}{3}", tableId, extendedType != null ? "_" + extendedType : "", JsonMetaDataVersion, ApplicationDataFileExtension);
            return Path.Combine(GlobalCacheMetaDataFolderPath, fileName);
        }
        #endregion
    }
}
