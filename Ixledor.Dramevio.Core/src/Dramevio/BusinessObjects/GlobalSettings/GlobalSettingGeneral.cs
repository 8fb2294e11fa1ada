/*
 * Holds system-wide switches, limits and texts as one data-contract object that raises change
 * notifications. Each scalar value sits in a private field behind a property whose setter compares
 * the old and new values and calls the inherited OnChanged only when they differ. Objects are
 * created in two ways. The constructor seeds a handful of defaults. Deserialization skips the
 * constructor and relies on the OnDeserializing hook to create the image-extension collection
 * before any member is assigned. That collection is the one member handled differently: its setter
 * refills the existing instance, so the CollectionChanged handler wired to it keeps working.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    /// <summary>
    /// The serializer matches members by these DataMember names, not by property names, so renaming
    /// a property is safe but renaming a Name breaks stored or exchanged data. Every setter returns
    /// early when the value is unchanged, so OnChanged runs only on a real change.
    /// </summary>
    [DataContract]
    public class GlobalSettingGeneral : BasePropertyChangedObject, IGlobalSettingGeneral
    {
        /// <summary>
        /// Within this class each field is written only by the constructor, the deserialization
        /// hook or its own property setter. The equality guard in each setter therefore compares
        /// against the value last stored through those routes.
        /// </summary>
        private bool _applyAccessGroupToApplicant;
        private bool _applyAccessGroupToCompany;
        private bool _applyAccessGroupToContact;
        private bool _applyAccessGroupToJob;
        private bool _fixJobTitles;
        private bool _forceBrandAssignmentOnJobs;
        private bool _applyCommentOnOverridingCompliance;
        private bool _applyCommentOnArchivingRecords;
        private bool _applyCommentOnDeletingRecords;
        private bool _addCommentOnMarketingCv;
        private bool _duplicateCheckOnName;
        private bool _duplicateCheckOnNiNumber;
        private bool _duplicateCheckOnPostCode;
        private bool _duplicateCheckOnEmailAddress;
        private bool _duplicateCheckOnTelephoneNumber;
        /// <summary>
        /// The maximum page size is stored independently of the default page size declared further
        /// down. Both are plain ints with no range check.
        /// </summary>
        private int _maxSearchResultPageSize;
        private bool _emailTermsOnMarketing;
        private bool _emailTermsOnCompanyInterviewConfirmation;
        private bool _emailTermsOnApplicantInterviewConfirmation;
        private bool _emailTermsOnJobCreation;
        private bool _emailApplicantTermsOnSendingCv;
        private bool _emailCompanyTermsOnSendingCv;
        private bool _emailApplicantTermsOnJobOfferConfirmation;
        private bool _emailCompanyTermsOnJobOfferConfirmation;
        private bool _emailApplicantTermsOnPlacementConfirmation;
        private int _defaultSearchResultPageSize;
        private bool _emailTermsOnNewApplicantConfirmation;
        private bool _emailCompanyTermsOnPlacementConfirmation;
        private int _maximumProfileImageSizeBytes;
        /// <summary>
        /// Only the constructor and OnDeserializingProfileImageExtensions assign this field. The
        /// property setter changes its contents but never swaps the instance.
        /// </summary>
        private ObservableCollection<string> _profileImageExtensions;
        private int _maximumOpenRecordCount;
        private bool _isBookingRateNameEditable;
        private bool _isWorkShiftNameEditable;
        /// <summary>
        /// The string fields (the feed and the two trigger texts) may hold null. On a new instance
        /// only the feed gets a value, so both trigger texts start null.
        /// </summary>
        private string _companyTwitterFeed;
        private int _minimumUserNameLength;
        private bool _isTextTriggerOnEmailBody;
        private bool _isTextTriggerOnEmailSubject;
        private bool _isTextTriggerOnProfile;
        private bool _isTextTriggerOnShortComment;
        private bool _isTextTriggerOnJobDescription;
        private bool _isTextTriggerOnComments;
        private string _warningTextTriggerText;
        private string _blockingTextTriggerText;
        private bool _useClearedToWork;
        private bool _forceUpdateOnOldRecords;
        private bool _allowPasswordSaving;
        private bool _leadContactMustExist;
        private bool _leadCompanyMustExist;
        private int _minimumCommentLengthOnDelete;
        private int? _cvMarketingElapsedDays;
        private bool _addressRequiresPostCode;
        private bool _commentRequiresSpellCheck;
        private int _addressMinimumLength;
        private int _postCodeMinimumLength;
        private int _minimumPasswordLength;
        private int _minimumPasswordCharacters;
        private int _minimumPasswordNumbers;
        private int _minimumPasswordUpperCharacters;
        private int _minimumPasswordSpecialCharacters;
        private int _changePasswordDays;
        private bool _usesSupplyingAgencies;
        private bool _usesBrands;
        private bool _usesRetained;
        private int? _gracePeriodMonths;

        /// <summary>
        /// These defaults apply only to instances built with new. DataContractSerializer does not
        /// run constructors when it deserializes, so every value there comes from the payload.
        /// Fields not set here start at false, 0 or null.
        /// </summary>
        public GlobalSettingGeneral()
        {
            // Nullable on purpose: null means no grace period is set, which differs from 0.
            _gracePeriodMonths = 12;
            // The setter accepts any string, including null, and performs no URL check. This value
            // is only the starting point for new instances.
            _companyTwitterFeed = "https://x.com/examplecompany";
            // Assigning false matches the field's default, so this line leaves the value where it
            // already was. It only documents the intended starting state.
            _allowPasswordSaving = false;
            // Both minimum lengths are plain counts. AddressRequiresPostCode starts false, so the
            // postcode minimum of 5 is stored whether or not that flag is on.
            _postCodeMinimumLength = 5;
            _addressMinimumLength = 20;
            // The default page size of 100 sits below the maximum of 200. No setter enforces
            // default <= max, so callers must keep that order when they change either one.
            _defaultSearchResultPageSize = 100;
            _maxSearchResultPageSize = 200;
            // A new instance checks duplicates on all five fields. A deserialized one gets
            // whatever the payload carries for each of them.
            _duplicateCheckOnTelephoneNumber = true;
            _duplicateCheckOnEmailAddress = true;
            _duplicateCheckOnName = true;
            _duplicateCheckOnNiNumber = true;
            _duplicateCheckOnPostCode = true;
            // Ten is the open-record limit only for objects built with new. It is not enforced
            // anywhere in this class.
            _maximumOpenRecordCount = 10;
            _usesSupplyingAgencies = true;
            _usesBrands = true;
            _usesRetained = true;

            // The collection is created once, here or in OnDeserializingProfileImageExtensions when
            // the serializer skips this constructor. The property setter refills this same
            // instance instead of replacing it, so this CollectionChanged subscription stays
            // attached for the object's whole life.
            _profileImageExtensions = new ObservableCollection<string>();
            // The handler must be attached after new, because the event belongs to that particular
            // instance. Attaching it to a collection that was later replaced would leave the live
            // collection unobserved.
            _profileImageExtensions.CollectionChanged += OnCollectionChanged;

            // Null here means no elapsed-day limit is configured, which differs from 0 days.
            _cvMarketingElapsedDays = null;
        }

        /// <summary>
        /// The serializer calls this before it assigns any member. Because the constructor is
        /// skipped, _profileImageExtensions would otherwise still be null when the
        /// ProfileImageExtensions setter calls Clear, and that would throw a
        /// NullReferenceException. No other constructor default is restored here. A payload without
        /// MaxSearchResultPageSize therefore yields 0, not 200.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializingProfileImageExtensions(StreamingContext context)
        {
            _profileImageExtensions = new ObservableCollection<string>();
            // This mirrors the constructor's subscription. The two paths must stay in step, or
            // objects created one way would lack a handler that objects created the other way
            // have.
            _profileImageExtensions.CollectionChanged += OnCollectionChanged;
        }

        [DataMember(Name = "ApplyAccessGroupToApplicant")]
        public bool ApplyAccessGroupToApplicant
        {
            get { return _applyAccessGroupToApplicant; }
            set
            {
                // Return before assigning, so setting the same value raises no notification. The
                // same pattern repeats in every scalar setter below.
                if (_applyAccessGroupToApplicant == value)
                {
                    return;
                }
                // The field is written before OnChanged runs. A listener that reads the property
                // back during the notification therefore sees the new value, not the old one.
                _applyAccessGroupToApplicant = value;
                OnChanged();
            }
        }

        /// <summary>
        /// This is one of four access-group flags (applicant, company, contact, job). Each is
        /// stored and notified on its own, so switching one leaves the other three untouched.
        /// </summary>
        [DataMember(Name = "ApplyAccessGroupToCompany")]
        public bool ApplyAccessGroupToCompany
        {
            get { return _applyAccessGroupToCompany; }
            set
            {
                if (_applyAccessGroupToCompany == value)
                {
                    return;
                }
                _applyAccessGroupToCompany = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ApplyAccessGroupToContact")]
        public bool ApplyAccessGroupToContact
        {
            get { return _applyAccessGroupToContact; }
            set
            {
                if (_applyAccessGroupToContact == value)
                {
                    return;
                }
                _applyAccessGroupToContact = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ApplyAccessGroupToJob")]
        public bool ApplyAccessGroupToJob
        {
            get { return _applyAccessGroupToJob; }
            set
            {
                if (_applyAccessGroupToJob == value)
                {
                    return;
                }
                _applyAccessGroupToJob = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The constructor does not set this flag, so it starts false on a new instance.
        /// </summary>
        [DataMember(Name = "FixJobTitles")]
        public bool FixJobTitles
        {
            get { return _fixJobTitles; }
            set
            {
                if (_fixJobTitles == value)
                {
                    return;
                }
                _fixJobTitles = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Stored independently of UsesBrands. Nothing here prevents this being true while
        /// UsesBrands is false.
        /// </summary>
        [DataMember(Name = "ForceBrandAssignmentOnJobs")]
        public bool ForceBrandAssignmentOnJobs
        {
            get { return _forceBrandAssignmentOnJobs; }
            set
            {
                if (_forceBrandAssignmentOnJobs == value)
                {
                    return;
                }
                _forceBrandAssignmentOnJobs = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Three comment-requirement flags follow, for overriding compliance, archiving and
        /// deleting. All start false because the constructor sets none of them.
        /// </summary>
        [DataMember(Name = "ApplyCommentOnOverridingCompliance")]
        public bool ApplyCommentOnOverridingCompliance
        {
            get { return _applyCommentOnOverridingCompliance; }
            set
            {
                if (_applyCommentOnOverridingCompliance == value)
                {
                    return;
                }
                _applyCommentOnOverridingCompliance = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ApplyCommentOnArchivingRecords")]
        public bool ApplyCommentOnArchivingRecords
        {
            get { return _applyCommentOnArchivingRecords; }
            set
            {
                if (_applyCommentOnArchivingRecords == value)
                {
                    return;
                }
                _applyCommentOnArchivingRecords = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ApplyCommentOnDeletingRecords")]
        public bool ApplyCommentOnDeletingRecords
        {
            get { return _applyCommentOnDeletingRecords; }
            set
            {
                if (_applyCommentOnDeletingRecords == value)
                {
                    return;
                }
                _applyCommentOnDeletingRecords = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Only a whole-number length is stored here. Nothing in this class checks that it is
        /// non-negative, and nothing ties it to ApplyCommentOnDeletingRecords.
        /// </summary>
        [DataMember(Name = "MinimumCommentLengthOnDelete")]
        public int MinimumCommentLengthOnDelete
        {
            get { return _minimumCommentLengthOnDelete; }
            set
            {
                if (_minimumCommentLengthOnDelete == value)
                {
                    return;
                }
                _minimumCommentLengthOnDelete = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Stored without any link to CvMarketingElapsedDays. Each of the two can change without
        /// affecting the other.
        /// </summary>
        [DataMember(Name = "AddCommentOnMarketingCv")]
        public bool AddCommentOnMarketingCv
        {
            get { return _addCommentOnMarketingCv; }
            set
            {
                if (_addCommentOnMarketingCv == value)
                {
                    return;
                }
                _addCommentOnMarketingCv = value;
                OnChanged();
            }
        }

        /// <summary>
        /// This is the first of eleven email-terms flags. The constructor sets none of them, so
        /// every one starts false on a new instance and after a payload that omits it.
        /// </summary>
        [DataMember(Name = "EmailTermsOnMarketing")]
        public bool EmailTermsOnMarketing
        {
            get { return _emailTermsOnMarketing; }
            set
            {
                if (_emailTermsOnMarketing == value)
                {
                    return;
                }
                _emailTermsOnMarketing = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmailTermsOnCompanyInterviewConfirmation")]
        public bool EmailTermsOnCompanyInterviewConfirmation
        {
            get { return _emailTermsOnCompanyInterviewConfirmation; }
            set
            {
                if (_emailTermsOnCompanyInterviewConfirmation == value)
                {
                    return;
                }
                _emailTermsOnCompanyInterviewConfirmation = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmailTermsOnApplicantInterviewConfirmation")]
        public bool EmailTermsOnApplicantInterviewConfirmation
        {
            get { return _emailTermsOnApplicantInterviewConfirmation; }
            set
            {
                if (_emailTermsOnApplicantInterviewConfirmation == value)
                {
                    return;
                }
                _emailTermsOnApplicantInterviewConfirmation = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmailTermsOnJobCreation")]
        public bool EmailTermsOnJobCreation
        {
            get { return _emailTermsOnJobCreation; }
            set
            {
                if (_emailTermsOnJobCreation == value)
                {
                    return;
                }
                _emailTermsOnJobCreation = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Sending a CV, a job offer confirmation and a placement confirmation each have a separate
        /// applicant flag and company flag. Enabling one side leaves its counterpart unchanged.
        /// </summary>
        [DataMember(Name = "EmailApplicantTermsOnSendingCv")]
        public bool EmailApplicantTermsOnSendingCv
        {
            get { return _emailApplicantTermsOnSendingCv; }
            set
            {
                if (_emailApplicantTermsOnSendingCv == value)
                {
                    return;
                }
                _emailApplicantTermsOnSendingCv = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmailCompanyTermsOnSendingCv")]
        public bool EmailCompanyTermsOnSendingCv
        {
            get { return _emailCompanyTermsOnSendingCv; }
            set
            {
                if (_emailCompanyTermsOnSendingCv == value)
                {
                    return;
                }
                _emailCompanyTermsOnSendingCv = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmailApplicantTermsOnJobOfferConfirmation")]
        public bool EmailApplicantTermsOnJobOfferConfirmation
        {
            get { return _emailApplicantTermsOnJobOfferConfirmation; }
            set
            {
                if (_emailApplicantTermsOnJobOfferConfirmation == value)
                {
                    return;
                }
                _emailApplicantTermsOnJobOfferConfirmation = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmailCompanyTermsOnJobOfferConfirmation")]
        public bool EmailCompanyTermsOnJobOfferConfirmation
        {
            get { return _emailCompanyTermsOnJobOfferConfirmation; }
            set
            {
                if (_emailCompanyTermsOnJobOfferConfirmation == value)
                {
                    return;
                }
                _emailCompanyTermsOnJobOfferConfirmation = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmailApplicantTermsOnPlacementConfirmation")]
        public bool EmailApplicantTermsOnPlacementConfirmation
        {
            get { return _emailApplicantTermsOnPlacementConfirmation; }
            set
            {
                if (_emailApplicantTermsOnPlacementConfirmation == value)
                {
                    return;
                }
                _emailApplicantTermsOnPlacementConfirmation = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmailCompanyTermsOnPlacementConfirmation")]
        public bool EmailCompanyTermsOnPlacementConfirmation
        {
            get { return _emailCompanyTermsOnPlacementConfirmation; }
            set
            {
                if (_emailCompanyTermsOnPlacementConfirmation == value)
                {
                    return;
                }
                _emailCompanyTermsOnPlacementConfirmation = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmailTermsOnNewApplicantConfirmation")]
        public bool EmailTermsOnNewApplicantConfirmation
        {
            get { return _emailTermsOnNewApplicantConfirmation; }
            set
            {
                if (_emailTermsOnNewApplicantConfirmation == value)
                {
                    return;
                }
                _emailTermsOnNewApplicantConfirmation = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Nothing here clamps this value against MaxSearchResultPageSize, so the two can be saved
        /// in any order or relation.
        /// </summary>
        [DataMember(Name = "DefaultSearchResultPageSize")]
        public int DefaultSearchResultPageSize
        {
            get { return _defaultSearchResultPageSize; }
            set
            {
                if (_defaultSearchResultPageSize == value)
                {
                    return;
                }
                _defaultSearchResultPageSize = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Each setter notifies separately. Lowering this from 200 to 50 leaves
        /// DefaultSearchResultPageSize at 100 and raises one notification; a second assignment and
        /// notification are needed to bring the default down.
        /// </summary>
        [DataMember(Name = "MaxSearchResultPageSize")]
        public int MaxSearchResultPageSize
        {
            get { return _maxSearchResultPageSize; }
            set
            {
                if (_maxSearchResultPageSize == value)
                {
                    return;
                }
                _maxSearchResultPageSize = value;
                OnChanged();
            }
        }

        /// <summary>
        /// All five duplicate-check flags start true only through the constructor. A deserialized
        /// object whose payload omits one of them gets false for it, the opposite of a new
        /// instance.
        /// </summary>
        [DataMember(Name = "DuplicateCheckOnName")]
        public bool DuplicateCheckOnName
        {
            get { return _duplicateCheckOnName; }
            set
            {
                if (_duplicateCheckOnName == value)
                {
                    return;
                }
                _duplicateCheckOnName = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DuplicateCheckOnNiNumber")]
        public bool DuplicateCheckOnNiNumber
        {
            get { return _duplicateCheckOnNiNumber; }
            set
            {
                if (_duplicateCheckOnNiNumber == value)
                {
                    return;
                }
                _duplicateCheckOnNiNumber = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DuplicateCheckOnPostCode")]
        public bool DuplicateCheckOnPostCode
        {
            get { return _duplicateCheckOnPostCode; }
            set
            {
                if (_duplicateCheckOnPostCode == value)
                {
                    return;
                }
                _duplicateCheckOnPostCode = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DuplicateCheckOnEmailAddress")]
        public bool DuplicateCheckOnEmailAddress
        {
            get { return _duplicateCheckOnEmailAddress; }
            set
            {
                if (_duplicateCheckOnEmailAddress == value)
                {
                    return;
                }
                _duplicateCheckOnEmailAddress = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DuplicateCheckOnTelephoneNumber")]
        public bool DuplicateCheckOnTelephoneNumber
        {
            get { return _duplicateCheckOnTelephoneNumber; }
            set
            {
                if (_duplicateCheckOnTelephoneNumber == value)
                {
                    return;
                }
                _duplicateCheckOnTelephoneNumber = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The setter has no equality check. Every assignment clears the list and refills it, even
        /// when the contents are the same. Change notifications then arrive through the
        /// collection's own events, handled by OnCollectionChanged, rather than through OnChanged.
        /// </summary>
        [Obsolete("To be removed")]
        [DataMember(Name = "ProfileImageExtensions")]
        public ObservableCollection<string> ProfileImageExtensions
        {
            // The getter hands out the live instance. A caller who adds to or clears it changes
            // this object directly and triggers CollectionChanged without going through the
            // setter. The Obsolete attribute produces compiler warnings for callers but does not
            // stop the serializer, which still reads and writes the member under its DataMember
            // name.
            get { return _profileImageExtensions; }
            set
            {
                // Clear before AddRange, so the result holds exactly the assigned items and is not
                // appended to the old ones. A consumer bound to this collection therefore briefly
                // sees it empty.
                _profileImageExtensions.Clear();
                // Elements are copied into the existing instance, so the caller's collection is
                // not kept. Later edits to the caller's collection do not show up here.
                _profileImageExtensions.AddRange(value, false);
            }
        }

        /// <summary>
        /// The limit is measured in bytes and held as an int, so the largest value it can hold is
        /// about 2 GB (int.MaxValue). It starts at 0 because the constructor does not set it.
        /// </summary>
        [DataMember(Name = "MaximumProfileImageSizeBytes")]
        public int MaximumProfileImageSizeBytes
        {
            get { return _maximumProfileImageSizeBytes; }
            set
            {
                if (_maximumProfileImageSizeBytes == value)
                {
                    return;
                }
                _maximumProfileImageSizeBytes = value;
                OnChanged();
            }
        }

        /// <summary>
        /// A new instance gets 10. A payload that omits this member leaves it at 0, because
        /// deserialization skips the constructor.
        /// </summary>
        [DataMember(Name = "MaximumOpenRecordCount")]
        public int MaximumOpenRecordCount
        {
            get { return _maximumOpenRecordCount; }
            set
            {
                if (_maximumOpenRecordCount == value)
                {
                    return;
                }
                _maximumOpenRecordCount = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The two name-editable flags, for booking rates and work shifts, both start false, as the
        /// constructor sets neither.
        /// </summary>
        [DataMember(Name = "IsBookingRateNameEditable")]
        public bool IsBookingRateNameEditable
        {
            get { return _isBookingRateNameEditable; }
            set
            {
                if (_isBookingRateNameEditable == value)
                {
                    return;
                }
                _isBookingRateNameEditable = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsWorkShiftNameEditable")]
        public bool IsWorkShiftNameEditable
        {
            get { return _isWorkShiftNameEditable; }
            set
            {
                if (_isWorkShiftNameEditable == value)
                {
                    return;
                }
                _isWorkShiftNameEditable = value;
                OnChanged();
            }
        }

        /// <summary>
        /// String == in C# is an ordinal, case-sensitive comparison. Changing only the letter case
        /// therefore counts as a change and raises a notification.
        /// </summary>
        [DataMember(Name = "CompanyTwitterFeed")]
        public string CompanyTwitterFeed
        {
            get { return _companyTwitterFeed; }
            set
            {
                if (_companyTwitterFeed == value)
                {
                    return;
                }
                // Null is accepted and stored here, replacing the constructor's default without
                // any check.
                _companyTwitterFeed = value;
                OnChanged();
            }
        }

        /// <summary>
        /// This starts at 0 on a new instance, unlike the address and postcode minimums, which the
        /// constructor sets to 20 and 5.
        /// </summary>
        [DataMember(Name = "MinimumUserNameLength")]
        public int MinimumUserNameLength
        {
            get { return _minimumUserNameLength; }
            set
            {
                if (_minimumUserNameLength == value)
                {
                    return;
                }
                _minimumUserNameLength = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Six text-trigger flags follow. They are stored apart from WarningTextTriggerText and
        /// BlockingTextTriggerText, so a flag can be true while both texts are still null.
        /// </summary>
        [DataMember(Name = "IsTextTriggerOnComments")]
        public bool IsTextTriggerOnComments
        {
            get { return _isTextTriggerOnComments; }
            set
            {
                if (_isTextTriggerOnComments == value)
                {
                    return;
                }
                _isTextTriggerOnComments = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTextTriggerOnJobDescription")]
        public bool IsTextTriggerOnJobDescription
        {
            get { return _isTextTriggerOnJobDescription; }
            set
            {
                if (_isTextTriggerOnJobDescription == value)
                {
                    return;
                }
                _isTextTriggerOnJobDescription = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTextTriggerOnShortComment")]
        public bool IsTextTriggerOnShortComment
        {
            get { return _isTextTriggerOnShortComment; }
            set
            {
                if (_isTextTriggerOnShortComment == value)
                {
                    return;
                }
                _isTextTriggerOnShortComment = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTextTriggerOnProfile")]
        public bool IsTextTriggerOnProfile
        {
            get { return _isTextTriggerOnProfile; }
            set
            {
                if (_isTextTriggerOnProfile == value)
                {
                    return;
                }
                _isTextTriggerOnProfile = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTextTriggerOnEmailSubject")]
        public bool IsTextTriggerOnEmailSubject
        {
            get { return _isTextTriggerOnEmailSubject; }
            set
            {
                if (_isTextTriggerOnEmailSubject == value)
                {
                    return;
                }
                _isTextTriggerOnEmailSubject = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTextTriggerOnEmailBody")]
        public bool IsTextTriggerOnEmailBody
        {
            get { return _isTextTriggerOnEmailBody; }
            set
            {
                if (_isTextTriggerOnEmailBody == value)
                {
                    return;
                }
                _isTextTriggerOnEmailBody = value;
                OnChanged();
            }
        }

        /// <summary>
        /// string.Equals(a, b) is ordinal and treats two nulls as equal. Null versus an empty
        /// string counts as a change.
        /// </summary>
        [DataMember(Name = "BlockingTextTriggerText")]
        public string BlockingTextTriggerText
        {
            get { return _blockingTextTriggerText; }
            set
            {
                if (string.Equals(_blockingTextTriggerText, value))
                {
                    return;
                }
                _blockingTextTriggerText = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Same comparison rules as BlockingTextTriggerText: ordinal, case-sensitive, and null
        /// differs from an empty string.
        /// </summary>
        [DataMember(Name = "WarningTextTriggerText")]
        public string WarningTextTriggerText
        {
            get { return _warningTextTriggerText; }
            set
            {
                if (string.Equals(_warningTextTriggerText, value))
                {
                    return;
                }
                _warningTextTriggerText = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Starts false, because the constructor leaves it unset.
        /// </summary>
        [DataMember(Name = "UseClearedToWork")]
        public bool UseClearedToWork
        {
            get { return _useClearedToWork; }
            set
            {
                if (_useClearedToWork == value)
                {
                    return;
                }
                _useClearedToWork = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Starts false, because the constructor leaves it unset.
        /// </summary>
        [DataMember(Name = "ForceUpdateOnOldRecords")]
        public bool ForceUpdateOnOldRecords
        {
            get { return _forceUpdateOnOldRecords; }
            set
            {
                if (_forceUpdateOnOldRecords == value)
                {
                    return;
                }
                _forceUpdateOnOldRecords = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The constructor sets this to false and deserialization also yields false when the member
        /// is absent. Both creation paths therefore agree for this flag, unlike the duplicate
        /// checks.
        /// </summary>
        [DataMember(Name = "AllowPasswordSaving")]
        public bool AllowPasswordSaving
        {
            get { return _allowPasswordSaving; }
            set
            {
                if (_allowPasswordSaving == value)
                {
                    return;
                }
                _allowPasswordSaving = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The lead-contact and lead-company requirements are separate flags. Setting one does not
        /// imply the other.
        /// </summary>
        [DataMember(Name = "LeadContactMustExist")]
        public bool LeadContactMustExist
        {
            get { return _leadContactMustExist; }
            set
            {
                if (_leadContactMustExist == value)
                {
                    return;
                }
                _leadContactMustExist = value;
                OnChanged();
            }
        }

        [DataMember(Name = "LeadCompanyMustExist")]
        public bool LeadCompanyMustExist
        {
            get { return _leadCompanyMustExist; }
            set
            {
                if (_leadCompanyMustExist == value)
                {
                    return;
                }
                _leadCompanyMustExist = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Stored independently of PostCodeMinimumLength. The length stays at its value, 5 by
        /// default, whether this flag is true or false.
        /// </summary>
        [DataMember(Name = "AddressRequiresPostCode")]
        public bool AddressRequiresPostCode
        {
            get { return _addressRequiresPostCode; }
            set
            {
                if (_addressRequiresPostCode == value)
                {
                    return;
                }
                _addressRequiresPostCode = value;
                OnChanged();
            }
        }

        /// <summary>
        /// A new instance starts at 20. Negative or zero values pass through the setter unchanged,
        /// since it only compares for equality.
        /// </summary>
        [DataMember(Name = "AddressMinimumLength")]
        public int AddressMinimumLength
        {
            get { return _addressMinimumLength; }
            set
            {
                if (_addressMinimumLength == value)
                {
                    return;
                }
                _addressMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "PostCodeMinimumLength")]
        public int PostCodeMinimumLength
        {
            get { return _postCodeMinimumLength; }
            set
            {
                if (_postCodeMinimumLength == value)
                {
                    return;
                }
                _postCodeMinimumLength = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Lifted == on int? is true when both are null, and false for null against any number.
        /// Clearing the value from 5 to null therefore notifies.
        /// </summary>
        [DataMember(Name = "CvMarketingElapsedDays")]
        public int? CvMarketingElapsedDays
        {
            get { return _cvMarketingElapsedDays; }
            set
            {
                if (_cvMarketingElapsedDays == value)
                {
                    return;
                }
                _cvMarketingElapsedDays = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The serialized Name is "GracePeriodsMonths" and must stay exactly that to match existing
        /// data. The backing field is spelled differently, and this has no effect on serialization.
        /// </summary>
        [DataMember(Name = "GracePeriodsMonths")]
        public int? GracePeriodsMonths
        {
            // New instances get 12. The value is nullable, so a payload that omits the member
            // leaves null rather than 12, and null compares unequal to 12 in the setter's guard.
            get { return _gracePeriodMonths; }
            set
            {
                if (_gracePeriodMonths == value)
                {
                    return;
                }
                _gracePeriodMonths = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Starts false, because the constructor leaves it unset.
        /// </summary>
        [DataMember(Name = "CommentRequiresSpellCheck")]
        public bool CommentRequiresSpellCheck
        {
            get { return _commentRequiresSpellCheck; }
            set
            {
                if (_commentRequiresSpellCheck == value)
                {
                    return;
                }
                _commentRequiresSpellCheck = value;
                OnChanged();
            }
        }

        /// <summary>
        /// All the password rules below default to 0 because the constructor does not set them. No
        /// check ties the per-class minimums to this total. For example, a length of 8 can coexist
        /// with counts that add up to more than 8.
        /// </summary>
        [DataMember(Name = "MinimumPasswordLength")]
        public int MinimumPasswordLength
        {
            get { return _minimumPasswordLength; }
            set
            {
                if (_minimumPasswordLength == value)
                {
                    return;
                }
                _minimumPasswordLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "MinimumPasswordCharacters")]
        public int MinimumPasswordCharacters
        {
            // This count and the upper-case, number and special counts are separate ints. The
            // class does not define whether the upper-case count is part of this one.
            get { return _minimumPasswordCharacters; }
            set
            {
                if (_minimumPasswordCharacters == value)
                {
                    return;
                }
                _minimumPasswordCharacters = value;
                OnChanged();
            }
        }

        [DataMember(Name = "MinimumPasswordNumbers")]
        public int MinimumPasswordNumbers
        {
            get { return _minimumPasswordNumbers; }
            set
            {
                if (_minimumPasswordNumbers == value)
                {
                    return;
                }
                _minimumPasswordNumbers = value;
                OnChanged();
            }
        }

        [DataMember(Name = "MinimumPasswordUpperCharacters")]
        public int MinimumPasswordUpperCharacters
        {
            // Like the other password counts, this accepts any int, including negative values,
            // because the setter only compares for equality.
            get { return _minimumPasswordUpperCharacters; }
            set
            {
                if (_minimumPasswordUpperCharacters == value)
                {
                    return;
                }
                _minimumPasswordUpperCharacters = value;
                OnChanged();
            }
        }

        [DataMember(Name = "MinimumPasswordSpecialCharacters")]
        public int MinimumPasswordSpecialCharacters
        {
            get { return _minimumPasswordSpecialCharacters; }
            set
            {
                if (_minimumPasswordSpecialCharacters == value)
                {
                    return;
                }
                _minimumPasswordSpecialCharacters = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The value is a count of days held as an int. It starts at 0 because the constructor does
        /// not set it.
        /// </summary>
        [DataMember(Name = "ChangePasswordDays")]
        public int ChangePasswordDays
        {
            get { return _changePasswordDays; }
            set
            {
                if (_changePasswordDays == value)
                {
                    return;
                }
                _changePasswordDays = value;
                OnChanged();
            }
        }

        /// <summary>
        /// These three feature switches default to true in the constructor, unlike most other
        /// flags, which start false.
        /// </summary>
        [DataMember(Name = "UsesSupplyingAgencies")]
        public bool UsesSupplyingAgencies
        {
            get { return _usesSupplyingAgencies; }
            set
            {
                if (_usesSupplyingAgencies == value)
                {
                    return;
                }
                _usesSupplyingAgencies = value;
                OnChanged();
            }
        }

        [DataMember(Name = "UsesBrands")]
        public bool UsesBrands
        {
            // This mirrors ForceBrandAssignmentOnJobs from the other side. Switching this to false
            // does not clear that flag.
            get { return _usesBrands; }
            set
            {
                if (_usesBrands == value)
                {
                    return;
                }
                _usesBrands = value;
                OnChanged();
            }
        }

        [DataMember(Name = "UsesRetained")]
        public bool UsesRetained
        {
            // Starts true on a new instance but false after deserializing a payload that omits it.
            // The same applies to UsesSupplyingAgencies and UsesBrands.
            get { return _usesRetained; }
            set
            {
                if (_usesRetained == value)
                {
                    return;
                }
                _usesRetained = value;
                OnChanged();
            }
        }
    }
}
