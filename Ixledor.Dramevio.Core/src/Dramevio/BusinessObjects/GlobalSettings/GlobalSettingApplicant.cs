/*
 * Keeps the applicant-wide options as a data contract: on/off flags, a default document name, a
 * day count and three enum defaults. Each option is stored in a private field and exposed through
 * a property whose setter calls the inherited OnChanged. The constructor seeds three of them
 * through those setters, and every other field begins at its type default, so flags are false and
 * enums hold their zero value. No property reads or depends on another, so they can be set in any
 * order and each notification concerns one setting.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    /// <summary>
    /// Candidate rules. Setters return early when the value does not change, so a notification is
    /// raised only on a real change.
    /// </summary>
    [DataContract]
    public class GlobalSettingApplicant : BasePropertyChangedObject, IGlobalSettingApplicant
    {
        /// <summary>
        /// Fields carry no DataMember attribute, so serialization goes through the properties, and
        /// each loaded value passes through its setter and its equality check.
        /// </summary>
        private bool _restrictModificationToOwnedRecords;
        private bool _notifyFaoWhenRemoved;
        private bool _notifyFaoWhenAdded;
        private bool _addCommentWhenMarketingCv;
        private bool _forceCompanySelectionOnPreviousHistory;
        private bool _forceContactSelectionOnPreviousHistory;
        /// <summary>
        /// Null until the constructor assigns it; the setter accepts null or any text without
        /// checking it.
        /// </summary>
        private string _defaultProfileImageDocumentName;
        private int _immediateAvailabilityDays;
        /// <summary>
        /// Backs CanFreeTypeJobTitle. That property is its only reader and writer, so its value is
        /// exactly what CanFreeTypeJobTitle returns.
        /// </summary>
        private bool _jobTitleFromList;
        private RegistrationType _defaultRegistrationType;
        private bool _isAvailabilityChangeAudited;
        private bool _isRemunerationChangeAudited;
        private bool _isMarketingPreferencesChangeAudited;
        private bool _isLastContactedChangeAudited;
        private bool _isAccessGroupChangeAudited;
        private bool _isCategoryChangeAudited;
        private bool _isStatusChangeAudited;
        private bool _isTypeChangeAudited;
        /// <summary>
        /// Not set by the constructor, so a new instance holds the AddressType zero value until it
        /// is assigned or loaded; the ReferenceFollowUpOption field below starts the same way.
        /// </summary>
        private AddressType _defaultApplicantAddressType;
        private bool _canShowBirthDate;
        private ReferenceFollowUpOption _referenceFollowUpOption;
        private bool _isReferenceContactRequired;
        private bool _preventNewApplicantsWithDuplicateEmail;

        /// <summary>
        /// The defaults are assigned through the properties, so each one raises a change
        /// notification during construction.
        /// </summary>
        public GlobalSettingApplicant()
        {
            // The default profile image document name is "Profile Photo".
            DefaultProfileImageDocumentName = "Profile Photo";
            // Newly created settings treat availability within 7 days as immediate.
            ImmediateAvailabilityDays = 7;
            // Goes through the setter, so this notifies only when Full differs from the field's
            // initial zero value.
            DefaultRegistrationType = RegistrationType.Full;
        }

        /// <summary>
        /// If DataContractSerializer loads this type, the constructor does not run. The three
        /// constructor defaults then apply only to instances created with new, and members missing
        /// from the data keep their type defaults.
        /// </summary>
        [DataMember(Name = "RestrictModificationToOwnedRecords")]
        public bool RestrictModificationToOwnedRecords
        {
            get { return _restrictModificationToOwnedRecords; }
            set
            {
                // Example: assigning true to a new instance stores it and notifies; assigning true
                // again stops here with no notification.
                if (_restrictModificationToOwnedRecords == value)
                    return;

                _restrictModificationToOwnedRecords = value;
                // Called after the field is written, so anything OnChanged triggers can already
                // read the new value through the getter.
                OnChanged();
            }
        }

        [DataMember(Name = "NotifyFaoWhenRemoved")]
        public bool NotifyFaoWhenRemoved
        {
            get { return _notifyFaoWhenRemoved; }
            set
            {
                // NotifyFaoWhenRemoved and NotifyFaoWhenAdded have separate fields and checks, so
                // either can be on while the other is off.
                if (_notifyFaoWhenRemoved == value)
                    return;
                _notifyFaoWhenRemoved = value;
                OnChanged();
            }
        }

        [DataMember(Name = "NotifyFaoWhenAdded")]
        public bool NotifyFaoWhenAdded
        {
            get { return _notifyFaoWhenAdded; }
            set
            {
                // Example: setting false, then true, then false on a new instance raises two
                // notifications, because the first assignment matches the initial false and
                // returns here.
                if (_notifyFaoWhenAdded == value)
                    return;

                _notifyFaoWhenAdded = value;
                OnChanged();
            }
        }

        [DataMember(Name = "AddCommentWhenMarketingCv")]
        public bool AddCommentWhenMarketingCv
        {
            get { return _addCommentWhenMarketingCv; }
            set
            {
                if (_addCommentWhenMarketingCv == value)
                    return;

                _addCommentWhenMarketingCv = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ForceCompanySelectionOnPreviousHistory")]
        public bool ForceCompanySelectionOnPreviousHistory
        {
            get { return _forceCompanySelectionOnPreviousHistory; }
            set
            {
                // Independent of ForceContactSelectionOnPreviousHistory; setting one never changes
                // the other.
                if (_forceCompanySelectionOnPreviousHistory == value)
                    return;

                _forceCompanySelectionOnPreviousHistory = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ForceContactSelectionOnPreviousHistory")]
        public bool ForceContactSelectionOnPreviousHistory
        {
            get { return _forceContactSelectionOnPreviousHistory; }
            set
            {
                // Compared on its own. A caller that needs company and contact selection forced
                // together must set both, which raises one notification each.
                if (_forceContactSelectionOnPreviousHistory == value)
                    return;

                _forceContactSelectionOnPreviousHistory = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DefaultProfileImageDocumentName")]
        public string DefaultProfileImageDocumentName
        {
            get { return _defaultProfileImageDocumentName; }
            set
            {
                // String == compares contents ordinally and case-sensitively. After construction,
                // assigning "Profile Photo" returns here, while "profile photo" is stored and
                // notifies. Null to null also returns early.
                if (_defaultProfileImageDocumentName == value)
                    return;

                _defaultProfileImageDocumentName = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ImmediateAvailabilityDays")]
        public int ImmediateAvailabilityDays
        {
            get { return _immediateAvailabilityDays; }
            set
            {
                // Example: a new instance holds 7, so assigning 7 returns here and assigning 14
                // stores it and notifies. 0 or -3 would be stored too, as nothing limits the
                // range.
                if (_immediateAvailabilityDays == value)
                    return;

                _immediateAvailabilityDays = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The serialized name matches the property name, not the backing field's name; keep that
        /// name for compatibility with existing data.
        /// </summary>
        [DataMember(Name = "CanFreeTypeJobTitle")]
        public bool CanFreeTypeJobTitle
        {
            get { return _jobTitleFromList; }
            set
            {
                if (_jobTitleFromList == value)
                    return;

                _jobTitleFromList = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DefaultRegistrationType")]
        public RegistrationType DefaultRegistrationType
        {
            get { return _defaultRegistrationType; }
            set
            {
                // Enum values compare by their underlying number, so assigning Full to a new
                // instance returns here because the constructor already set it.
                if (_defaultRegistrationType == value)
                    return;

                _defaultRegistrationType = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTypeChangeAudited")]
        public bool IsTypeChangeAudited
        {
            get { return _isTypeChangeAudited; }
            set
            {
                // Each audit flag has its own field and check, with no shared switch, so turning
                // one on leaves the other seven unchanged.
                if (_isTypeChangeAudited == value)
                    return;

                _isTypeChangeAudited = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsStatusChangeAudited")]
        public bool IsStatusChangeAudited
        {
            get { return _isStatusChangeAudited; }
            set
            {
                if (_isStatusChangeAudited == value)
                    return;

                _isStatusChangeAudited = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsCategoryChangeAudited")]
        public bool IsCategoryChangeAudited
        {
            get { return _isCategoryChangeAudited; }
            set
            {
                if (_isCategoryChangeAudited == value)
                    return;

                _isCategoryChangeAudited = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsAccessGroupChangeAudited")]
        public bool IsAccessGroupChangeAudited
        {
            get { return _isAccessGroupChangeAudited; }
            set
            {
                if (_isAccessGroupChangeAudited == value)
                    return;

                _isAccessGroupChangeAudited = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsLastContactedChangeAudited")]
        public bool IsLastContactedChangeAudited
        {
            get { return _isLastContactedChangeAudited; }
            set
            {
                if (_isLastContactedChangeAudited == value)
                    return;

                _isLastContactedChangeAudited = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsMarketingPreferencesChangeAudited")]
        public bool IsMarketingPreferencesChangeAudited
        {
            get { return _isMarketingPreferencesChangeAudited; }
            set
            {
                if (_isMarketingPreferencesChangeAudited == value)
                    return;

                _isMarketingPreferencesChangeAudited = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsRemunerationChangeAudited")]
        public bool IsRemunerationChangeAudited
        {
            get { return _isRemunerationChangeAudited; }
            set
            {
                if (_isRemunerationChangeAudited == value)
                    return;

                _isRemunerationChangeAudited = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsAvailabilityChangeAudited")]
        public bool IsAvailabilityChangeAudited
        {
            get { return _isAvailabilityChangeAudited; }
            set
            {
                // Fields start false, so loading false into a new instance returns here; only true
                // values notify while the flags are loaded.
                if (_isAvailabilityChangeAudited == value)
                    return;

                _isAvailabilityChangeAudited = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Serialized as "DefaultApplicantAddressTypeId" even though the value is an AddressType
        /// enum.
        /// </summary>
        [DataMember(Name = "DefaultApplicantAddressTypeId")]
        public AddressType DefaultApplicantAddressTypeId
        {
            get { return _defaultApplicantAddressType; }
            set
            {
                // Compared and stored as an AddressType; the Id suffix in the names does not turn
                // it into a number here.
                if (_defaultApplicantAddressType == value)
                    return;

                _defaultApplicantAddressType = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CanShowBirthDate")]
        public bool CanShowBirthDate
        {
            get { return _canShowBirthDate; }
            set
            {
                // The constructor does not set this, so a new instance reports false until it is
                // assigned or loaded.
                if (_canShowBirthDate == value)
                    return;

                _canShowBirthDate = value;
                OnChanged();
            }
        }

        /// <summary>
        /// With no Name given, the contract uses the property name, so renaming this property
        /// changes the serialized data.
        /// </summary>
        [DataMember]
        public ReferenceFollowUpOption ReferenceFollowUpOption
        {
            get { return _referenceFollowUpOption; }
            set
            {
                // ReferenceFollowUpOption and IsReferenceContactRequired are stored separately;
                // nothing here ties one to the other, so any combination is accepted.
                if (_referenceFollowUpOption == value)
                    return;

                _referenceFollowUpOption = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The contract name comes from the property name; renaming the property breaks existing
        /// serialized data.
        /// </summary>
        [DataMember]
        public bool IsReferenceContactRequired
        {
            get { return _isReferenceContactRequired; }
            set
            {
                if (_isReferenceContactRequired == value)
                    return;

                _isReferenceContactRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The serialized name "NoNewApplicantsDuplicateEmail" differs from the property name; keep
        /// it so existing data still loads.
        /// </summary>
        [DataMember(Name = "NoNewApplicantsDuplicateEmail")]
        public bool PreventNewApplicantsWithDuplicateEmail
        {
            get { return _preventNewApplicantsWithDuplicateEmail; }
            set
            {
                // Only a flag is stored here; no email addresses are compared in this class.
                if (_preventNewApplicantsWithDuplicateEmail == value)
                    return;

                _preventNewApplicantsWithDuplicateEmail = value;
                OnChanged();
            }
        }
    }
}
