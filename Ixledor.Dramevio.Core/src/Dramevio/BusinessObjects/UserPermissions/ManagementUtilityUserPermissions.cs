/*
 * Holds 42 serializable yes/no management-utility flags, each backed by a private field that
 * starts true. A freshly constructed object therefore has every flag set until some are cleared.
 * Every setter returns early when the new value equals the stored one; otherwise it stores the
 * value and calls the inherited OnChanged. The flags are independent because no setter reads or
 * changes another flag, so this class keeps no link between related-looking flags such as
 * CanAccessSettings and CanAccessGeneralSettings. Serialized names come from the DataMember
 * attributes, not from the field names.
 */
using System.Runtime.Serialization;

using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions {
    [DataContract]
    public class ManagementUtilityUserPermissions : BaseUsersPermissions, IManagementUtilityUserPermissions {
        /// <summary>
        /// Setting this to false leaves CanAccessUserPermissions untouched. The two flags are
        /// stored and reported separately.
        /// </summary>
        private bool _canAccessUsers = true;
        [DataMember(Name = "CanAccessUsers")]
        public bool CanAccessUsers {
            get {
                return _canAccessUsers;
            }
            set {
                // The early return skips OnChanged when nothing changes. For example, assigning
                // true to a freshly built object does nothing beyond the comparison.
                if( _canAccessUsers == value ) {
                    return;
                }

                _canAccessUsers = value;
                this.OnChanged();
            }
        }

        private bool _canAccessUserPermissions = true;
        [DataMember(Name = "CanAccessUserPermissions")]
        public bool CanAccessUserPermissions {
            get {
                return _canAccessUserPermissions;
            }
            set {
                if( _canAccessUserPermissions == value ) {
                    return;
                }

                _canAccessUserPermissions = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Like every flag in this class, this one starts true. If DataContractSerializer rebuilds
        /// the object, initializers are skipped and a missing member reads false.
        /// </summary>
        private bool _canAccessDatabaseLogins = true;
        [DataMember(Name = "CanAccessDatabaseLogins")]
        public bool CanAccessDatabaseLogins {
            get {
                return _canAccessDatabaseLogins;
            }
            set {
                if( _canAccessDatabaseLogins == value ) {
                    return;
                }

                _canAccessDatabaseLogins = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Independent of CanAccessDatabaseLogins; clearing one leaves the other at its current
        /// value.
        /// </summary>
        private bool _canAccessLoginControl = true;
        [DataMember(Name = "CanAccessLoginControl")]
        public bool CanAccessLoginControl {
            get {
                return _canAccessLoginControl;
            }
            set {
                if( _canAccessLoginControl == value ) {
                    return;
                }

                _canAccessLoginControl = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// A plain flag with no dependency on the settings flags below. The setter touches only its
        /// own field and OnChanged.
        /// </summary>
        private bool _canAccessCommissionRates = true;
        [DataMember(Name = "CanAccessCommissionRates")]
        public bool CanAccessCommissionRates {
            get {
                return _canAccessCommissionRates;
            }
            set {
                if( _canAccessCommissionRates == value ) {
                    return;
                }

                _canAccessCommissionRates = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The five settings flags that follow are not derived from this one. CanAccessSettings =
        /// false while CanAccessGeneralSettings is still true is a state this class permits.
        /// </summary>
        private bool _canAccessSettings = true;
        [DataMember(Name = "CanAccessSettings")]
        public bool CanAccessSettings {
            get {
                return _canAccessSettings;
            }
            set {
                if( _canAccessSettings == value ) {
                    return;
                }

                _canAccessSettings = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The getter returns only this field and never consults CanAccessSettings.
        /// </summary>
        private bool _canAccessGeneralSettings = true;
        [DataMember(Name = "CanAccessGeneralSettings")]
        public bool CanAccessGeneralSettings {
            get {
                return _canAccessGeneralSettings;
            }
            set {
                if( _canAccessGeneralSettings == value ) {
                    return;
                }

                _canAccessGeneralSettings = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Uses the same guard-then-notify pattern, so assigning the same value twice produces a
        /// single OnChanged call at most.
        /// </summary>
        private bool _canAccessAgentSettings = true;
        [DataMember(Name = "CanAccessAgentSettings")]
        public bool CanAccessAgentSettings {
            get {
                return _canAccessAgentSettings;
            }
            set {
                if( _canAccessAgentSettings == value ) {
                    return;
                }

                _canAccessAgentSettings = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The DataMember name matches the property name, so readers of the serialized member
        /// "CanAccessEmailServerSettings" see this field.
        /// </summary>
        private bool _canAccessEmailServerSettings = true;
        [DataMember(Name = "CanAccessEmailServerSettings")]
        public bool CanAccessEmailServerSettings {
            get {
                return _canAccessEmailServerSettings;
            }
            set {
                if( _canAccessEmailServerSettings == value ) {
                    return;
                }

                _canAccessEmailServerSettings = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Separate from CanAccessDatabaseLogins above despite the similar subject. The two setters
        /// share no state.
        /// </summary>
        private bool _canAccessDatabaseSettings = true;
        [DataMember(Name = "CanAccessDatabaseSettings")]
        public bool CanAccessDatabaseSettings {
            get {
                return _canAccessDatabaseSettings;
            }
            set {
                if( _canAccessDatabaseSettings == value ) {
                    return;
                }

                _canAccessDatabaseSettings = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The last of the settings flags. Like the others it defaults to true and is not tied to
        /// CanAccessSettings.
        /// </summary>
        private bool _canAccessMandatoryDataSettings = true;
        [DataMember(Name = "CanAccessMandatoryDataSettings")]
        public bool CanAccessMandatoryDataSettings {
            get {
                return _canAccessMandatoryDataSettings;
            }
            set {
                if( _canAccessMandatoryDataSettings == value ) {
                    return;
                }

                _canAccessMandatoryDataSettings = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// CanAccessListItems, CanAccessKeywords, CanAccessUserFields and the flags after them are
        /// not computed from this flag.
        /// </summary>
        private bool _canAccessData = true;
        [DataMember(Name = "CanAccessData")]
        public bool CanAccessData {
            get {
                return _canAccessData;
            }
            set {
                if( _canAccessData == value ) {
                    return;
                }

                _canAccessData = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Each real transition calls OnChanged once. Assigning false after true calls it; a second
        /// false does not.
        /// </summary>
        private bool _canAccessListItems = true;
        [DataMember(Name = "CanAccessListItems")]
        public bool CanAccessListItems {
            get {
                return _canAccessListItems;
            }
            set {
                if( _canAccessListItems == value ) {
                    return;
                }

                _canAccessListItems = value;
                this.OnChanged();
            }
        }

        private bool _canAccessKeywords = true;
        [DataMember(Name = "CanAccessKeywords")]
        public bool CanAccessKeywords {
            get {
                return _canAccessKeywords;
            }
            set {
                if( _canAccessKeywords == value ) {
                    return;
                }

                _canAccessKeywords = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Holds only its own value. Clearing CanAccessData does not clear this flag, and clearing
        /// this flag does not clear CanAccessData.
        /// </summary>
        private bool _canAccessUserFields = true;
        [DataMember(Name = "CanAccessUserFields")]
        public bool CanAccessUserFields {
            get {
                return _canAccessUserFields;
            }
            set {
                if( _canAccessUserFields == value ) {
                    return;
                }

                _canAccessUserFields = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The only side effect of a change is the OnChanged call; no other field is updated.
        /// </summary>
        private bool _canAccessCommunication = true;
        [DataMember(Name = "CanAccessCommunication")]
        public bool CanAccessCommunication {
            get {
                return _canAccessCommunication;
            }
            set {
                if( _canAccessCommunication == value ) {
                    return;
                }

                _canAccessCommunication = value;
                this.OnChanged();
            }
        }

        private bool _canAccessBanks = true;
        [DataMember(Name = "CanAccessBanks")]
        public bool CanAccessBanks {
            get {
                return _canAccessBanks;
            }
            set {
                if( _canAccessBanks == value ) {
                    return;
                }

                _canAccessBanks = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Banks and industries are two unrelated fields, each with its own guard and notification.
        /// </summary>
        private bool _canAccessIndustries = true;
        [DataMember(Name = "CanAccessIndustries")]
        public bool CanAccessIndustries {
            get {
                return _canAccessIndustries;
            }
            set {
                if( _canAccessIndustries == value ) {
                    return;
                }

                _canAccessIndustries = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The six template flags that follow are independent of this one. Clearing
        /// CanAccessTemplates alone leaves, for example, CanAccessWordTemplates true.
        /// </summary>
        private bool _canAccessTemplates = true;
        [DataMember(Name = "CanAccessTemplates")]
        public bool CanAccessTemplates {
            get {
                return _canAccessTemplates;
            }
            set {
                if( _canAccessTemplates == value ) {
                    return;
                }

                _canAccessTemplates = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Stored apart from CanAccessCompliance further down. Changing either flag leaves the
        /// other as it was.
        /// </summary>
        private bool _canAccessComplianceTemplates = true;
        [DataMember(Name = "CanAccessComplianceTemplates")]
        public bool CanAccessComplianceTemplates {
            get {
                return _canAccessComplianceTemplates;
            }
            set {
                if( _canAccessComplianceTemplates == value ) {
                    return;
                }

                _canAccessComplianceTemplates = value;
                this.OnChanged();
            }
        }

        private bool _canAccessEmailTemplates = true;
        [DataMember(Name = "CanAccessEmailTemplates")]
        public bool CanAccessEmailTemplates {
            get {
                return _canAccessEmailTemplates;
            }
            set {
                if( _canAccessEmailTemplates == value ) {
                    return;
                }

                _canAccessEmailTemplates = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Only this field is read or written, with no validation and no link to flags in other
        /// permission classes.
        /// </summary>
        private bool _canAccessJobDescriptionTemplates = true;
        [DataMember(Name = "CanAccessJobDescriptionTemplates")]
        public bool CanAccessJobDescriptionTemplates {
            get {
                return _canAccessJobDescriptionTemplates;
            }
            set {
                if( _canAccessJobDescriptionTemplates == value ) {
                    return;
                }

                _canAccessJobDescriptionTemplates = value;
                this.OnChanged();
            }
        }

        private bool _canAccessWordTemplates = true;
        [DataMember(Name = "CanAccessWordTemplates")]
        public bool CanAccessWordTemplates {
            get {
                return _canAccessWordTemplates;
            }
            set {
                if( _canAccessWordTemplates == value ) {
                    return;
                }

                _canAccessWordTemplates = value;
                this.OnChanged();
            }
        }

        private bool _canAccessProfileTemplates = true;
        [DataMember(Name = "CanAccessProfileTemplates")]
        public bool CanAccessProfileTemplates {
            get {
                return _canAccessProfileTemplates;
            }
            set {
                if( _canAccessProfileTemplates == value ) {
                    return;
                }

                _canAccessProfileTemplates = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The last template flag. Its default is true like the rest.
        /// </summary>
        private bool _canAccessCurriculumVitaeTemplates = true;
        [DataMember(Name = "CanAccessCurriculumVitaeTemplates")]
        public bool CanAccessCurriculumVitaeTemplates {
            get {
                return _canAccessCurriculumVitaeTemplates;
            }
            set {
                if( _canAccessCurriculumVitaeTemplates == value ) {
                    return;
                }

                _canAccessCurriculumVitaeTemplates = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The equality guard applies here too, so OnChanged runs only when the value actually
        /// changes.
        /// </summary>
        private bool _canAccessGlobalisation = true;
        [DataMember(Name = "CanAccessGlobalisation")]
        public bool CanAccessGlobalisation {
            get {
                return _canAccessGlobalisation;
            }
            set {
                if( _canAccessGlobalisation == value ) {
                    return;
                }

                _canAccessGlobalisation = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The backing field uses a Manage name while the property and wire name say Access.
        /// Serialization follows the DataMember name, so renaming the field alone would not change
        /// the serialized member name.
        /// </summary>
        private bool _canManageCompliance = true;
        [DataMember(Name = "CanAccessCompliance")]
        public bool CanAccessCompliance {
            get {
                return _canManageCompliance;
            }
            set {
                if( _canManageCompliance == value ) {
                    return;
                }

                _canManageCompliance = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Same split as above: the field is _canManageCurrencies and the wire name is
        /// CanAccessCurrencies.
        /// </summary>
        private bool _canManageCurrencies = true;
        [DataMember(Name = "CanAccessCurrencies")]
        public bool CanAccessCurrencies {
            get {
                return _canManageCurrencies;
            }
            set {
                if( _canManageCurrencies == value ) {
                    return;
                }

                _canManageCurrencies = value;
                this.OnChanged();
            }
        }

        private bool _canManageLanguage = true;
        [DataMember(Name = "CanAccessLanguage")]
        public bool CanAccessLanguage {
            get {
                return _canManageLanguage;
            }
            set {
                if( _canManageLanguage == value ) {
                    return;
                }

                _canManageLanguage = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Language, nationalities and countries use separate fields, and setting one never alters
        /// another.
        /// </summary>
        private bool _canManageNationalities = true;
        [DataMember(Name = "CanAccessNationalities")]
        public bool CanAccessNationalities {
            get {
                return _canManageNationalities;
            }
            set {
                if( _canManageNationalities == value ) {
                    return;
                }

                _canManageNationalities = value;
                this.OnChanged();
            }
        }

        private bool _canManageCountries = true;
        [DataMember(Name = "CanAccessCountries")]
        public bool CanAccessCountries {
            get {
                return _canManageCountries;
            }
            set {
                if( _canManageCountries == value ) {
                    return;
                }

                _canManageCountries = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The last of the _canManage-named fields; its serialized name is CanAccessDataSecurity.
        /// </summary>
        private bool _canManageDataSecurity = true;
        [DataMember(Name = "CanAccessDataSecurity")]
        public bool CanAccessDataSecurity {
            get {
                return _canManageDataSecurity;
            }
            set {
                if( _canManageDataSecurity == value ) {
                    return;
                }

                _canManageDataSecurity = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Here the property, the field and the wire name all use Manage, unlike the Access-named
        /// group above.
        /// </summary>
        private bool _canManageWebPortalUpdates = true;
        [DataMember(Name = "CanManageWebPortalUpdates")]
        public bool CanManageWebPortalUpdates {
            get {
                return _canManageWebPortalUpdates;
            }
            set {
                if( _canManageWebPortalUpdates == value ) {
                    return;
                }

                _canManageWebPortalUpdates = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// CanAccessAdminTools and CanAccessTools are separate flags, and neither getter checks the
        /// other.
        /// </summary>
        private bool _canAccessAdminTools = true;
        [DataMember(Name = "CanAccessAdminTools")]
        public bool CanAccessAdminTools {
            get {
                return _canAccessAdminTools;
            }
            set {
                if( _canAccessAdminTools == value ) {
                    return;
                }

                _canAccessAdminTools = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Follows the usual pattern: defaults to true and notifies only on a change.
        /// </summary>
        private bool _canAccessIntegrations = true;
        [DataMember(Name = "CanAccessIntegrations")]
        public bool CanAccessIntegrations {
            get {
                return _canAccessIntegrations;
            }
            set {
                if( _canAccessIntegrations == value ) {
                    return;
                }

                _canAccessIntegrations = value;
                this.OnChanged();
            }
        }

        private bool _canAccessTools = true;
        [DataMember(Name = "CanAccessTools")]
        public bool CanAccessTools {
            get {
                return _canAccessTools;
            }
            set {
                if( _canAccessTools == value ) {
                    return;
                }

                _canAccessTools = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Media and distribution-group access are separate fields with separate setters.
        /// </summary>
        private bool _canAccessMedia = true;
        [DataMember(Name = "CanAccessMedia")]
        public bool CanAccessMedia {
            get {
                return _canAccessMedia;
            }
            set {
                if( _canAccessMedia == value ) {
                    return;
                }

                _canAccessMedia = value;
                this.OnChanged();
            }
        }

        private bool _canAccessDistributionGroup = true;
        [DataMember(Name = "CanAccessDistributionGroup")]
        public bool CanAccessDistributionGroup {
            get {
                return _canAccessDistributionGroup;
            }
            set {
                if( _canAccessDistributionGroup == value ) {
                    return;
                }

                _canAccessDistributionGroup = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Consent options and subject access requests are distinct flags, each defaulting to true.
        /// </summary>
        private bool _canAccessConsentOptions = true;
        [DataMember(Name = "CanAccessConsentOptions")]
        public bool CanAccessConsentOptions {
            get {
                return _canAccessConsentOptions;
            }
            set {
                if( _canAccessConsentOptions == value ) {
                    return;
                }

                _canAccessConsentOptions = value;
                this.OnChanged();
            }
        }

        private bool _canAccessSubjectAccessRequests = true;
        [DataMember(Name = "CanAccessSubjectAccessRequests")]
        public bool CanAccessSubjectAccessRequests {
            get {
                return _canAccessSubjectAccessRequests;
            }
            set {
                if( _canAccessSubjectAccessRequests == value ) {
                    return;
                }

                _canAccessSubjectAccessRequests = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Clearing this flag affects nothing but its own field and the OnChanged call.
        /// </summary>
        private bool _canAccessTextTriggers = true;
        [DataMember(Name = "CanAccessTextTriggers")]
        public bool CanAccessTextTriggers {
            get {
                return _canAccessTextTriggers;
            }
            set {
                if( _canAccessTextTriggers == value ) {
                    return;
                }

                _canAccessTextTriggers = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// A new flag following this pattern needs its own field, DataMember name and guarded
        /// setter. Without the DataMember attribute, the DataContract opt-in model would leave it
        /// out of serialization.
        /// </summary>
        private bool _canAccessMetaDataManagement = true;
        [DataMember(Name = "CanAccessMetaDataManagement")]
        public bool CanAccessMetaDataManagement {
            get {
                return _canAccessMetaDataManagement;
            }
            set {
                if( _canAccessMetaDataManagement == value ) {
                    return;
                }

                _canAccessMetaDataManagement = value;
                this.OnChanged();
            }
        }
    }
}
