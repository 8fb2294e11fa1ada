/*
 * Keeps a user's email options on a data contract, with each setter calling the base class's
 * OnChanged. OutlookSignatureFile builds a file path from the folder and signature name and has no
 * DataMember, so it is not part of the contract. MigrateLegacyOutlookSignature moves the two
 * Outlook signature values out of these preferences into the user local settings held by
 * IApplicationDataManager and then commits through IUserSettingManager. After it runs with a
 * folder set, both signature properties here are null.
 */
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using System.Runtime.Serialization;
using System.IO;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserEmailPreferences : BaseUserPreferences, IUserEmailPreferences
    {     
        private bool _loadEmbeddedHyperlinks;
        private bool _notifyMeWhenEmailIsSent;
        private bool _disableEmbeddedLinks;
        private string _outlookSignatureFolder;
        private string _outlookSignature;
        private bool _automaticallyExecuteMerge;

        /// <summary>
        /// Embedded links start disabled; every other flag starts false and both signature strings
        /// start null.
        /// </summary>
        public UserEmailPreferences()
        {
            _disableEmbeddedLinks = true;
        }

        [DataMember(Name = "LoadEmbeddedHyperlinks")]
        public bool LoadEmbeddedHyperlinks
        {
            get => _loadEmbeddedHyperlinks;
            set
            {
                if (_loadEmbeddedHyperlinks == value) return;

                _loadEmbeddedHyperlinks = value;
                OnChanged();
            }
        }

        [DataMember(Name = "NotifyMeWhenEmailIsSent")]
        public bool NotifyMeWhenEmailIsSent
        {
            get => _notifyMeWhenEmailIsSent;
            set
            {
                if (_notifyMeWhenEmailIsSent == value) return;

                _notifyMeWhenEmailIsSent = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DisableEmbeddedLinks")]
        public bool DisableEmbeddedLinks
        {
            get => _disableEmbeddedLinks;
            set
            {
                if (_disableEmbeddedLinks == value) return;

                _disableEmbeddedLinks = value;
                OnChanged();
            }
        }

        [DataMember(Name = "OutlookSignatureFolder")]
        public string OutlookSignatureFolder
        {
            get => _outlookSignatureFolder;
            set
            {
                if (_outlookSignatureFolder == value) return;

                _outlookSignatureFolder = value;
                OnChanged();
            }
        }

        [DataMember(Name = "OutlookSignature")]
        public string OutlookSignature
        {
            get => _outlookSignature;
            // Unlike the guarded setters above, this one and AutomaticallyExecuteMerge call
            // OnChanged on every assignment, even when the value is the same.
            set
            {
                _outlookSignature = value;
                OnChanged();
            }
        }

        /// <summary>
        /// It is computed on each read instead of stored.
        /// </summary>
        public string OutlookSignatureFile
        {
            get
            {
                if (string.IsNullOrEmpty(OutlookSignatureFolder) || string.IsNullOrEmpty(OutlookSignature))
                    return null;

                // For folder "C:\Sig" and signature "Work" this returns "C:\Sig\Work.htm"; the
                // .htm extension is always appended. It returns null when either part is null or
                // empty.
                return Path.Combine(OutlookSignatureFolder, OutlookSignature + ".htm");
            }
        }
        
        [DataMember(Name = "AutomaticallyExecuteMerge")]
        public bool AutomaticallyExecuteMerge
        {
            get => _automaticallyExecuteMerge;
            set
            {
                _automaticallyExecuteMerge = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Does nothing unless a folder is set. It copies both values to local settings unless
        /// those already have a folder, clears them here in either case, and then commits.
        /// </summary>
        public void MigrateLegacyOutlookSignature()
        {
            // Need to copy this to the User local settings
            if (!string.IsNullOrWhiteSpace(OutlookSignatureFolder))
            {
                var applicationDataManager = IoC.Resolve<IApplicationDataManager>();
                var localSettings = applicationDataManager.UserLocalSettings;
                // A local folder that is already set wins, so the preference values are dropped
                // without being copied.
                if (string.IsNullOrWhiteSpace(localSettings.OutlookSignatureFolder))
                {
                    localSettings.OutlookSignatureFolder = OutlookSignatureFolder;
                    localSettings.OutlookSignature = OutlookSignature;
                    applicationDataManager.SaveUserLocalSettings();
                }

                // Remove it from the user preferences
                OutlookSignatureFolder = null;
                OutlookSignature = null;

                // This runs after both properties are cleared, so the commit sees them as null.
                var userSettingManager = IoC.Resolve<IUserSettingManager>();
                userSettingManager.CommitAll(true);
            }
        }
    }
}
