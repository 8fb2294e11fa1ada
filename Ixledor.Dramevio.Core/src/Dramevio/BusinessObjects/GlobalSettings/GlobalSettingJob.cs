namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    using System;
    using System.Runtime.Serialization;
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;

    /// <summary>
    /// Global Settings
    /// </summary>
    [DataContract]
    public class GlobalSettingJob : BasePropertyChangedObject, IGlobalSettingJob
    {
        /// <summary>
        /// Fields not named in the constructor start false or zero; a deserialized instance skips
        /// the constructor, so every member it lacks also falls back to false, zero or a zero
        /// TimeSpan.
        /// </summary>
        bool _jobPostingsRequireChecking;
        bool _alwaysSetJobsAsPostToWeb;
        bool _jobExpiriesRequireUpdating;
        bool _applyBrands;
        decimal _minimumMarginProfitWarning;
        bool _clientInterviewNotesMandatory;
        bool _applicantInterviewNotesMandatory;
        bool _jobTitleFromList;
        bool _isAccessGroupChangeAudited;
        bool _isCategoryChangeAudited;
        bool _isStatusChangeAudited;
        bool _isBrandChangeAudited;
        TimeSpan _defaultPermanentStartTime;
        TimeSpan _defaultPermanentEndTime;
        bool _isApplicationAvailable;
        bool _isShortlistAvailable;
        bool _isPrePlacementAvailable;
        int _referenceGapDays;
        bool _descriptionRequiresCountry;
        bool _usesOfferApprovers;
        bool _setLatestSourceOnSubmission;
        bool _isUsingFastJobLoader;
        bool _isUsingJobTemplates;
        bool _isUsingRetainedJobs;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalSettingJob"/> class.
        /// </summary>
        public GlobalSettingJob()
        {
            // New jobs are posted to the web by default; set this to false to opt out.
            _alwaysSetJobsAsPostToWeb = true;
            // 9:00 and 17:30 are times of day stored as offsets from midnight, for example 17:30
            // is 17.5 hours.
            _defaultPermanentStartTime = new TimeSpan(9, 00, 0);
            _defaultPermanentEndTime = new TimeSpan(17, 30, 0);
            _isApplicationAvailable = true;
            _isShortlistAvailable = true;
            _isPrePlacementAvailable = true;
            // Zero is also the language default; written out only to state the starting value.
            _referenceGapDays = 0;
            _setLatestSourceOnSubmission = true;
            _isUsingRetainedJobs = true;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [jobs postings require checking].
        /// </summary>
        /// <value>
        /// <c>true</c> if [jobs postings require checking]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "JobPostingsRequireChecking")]
        public bool JobPostingsRequireChecking
        {
            get { return _jobPostingsRequireChecking; }
            set
            {
                if (_jobPostingsRequireChecking == value)
                {
                    return;
                }

                _jobPostingsRequireChecking = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [always sets jobs as post to web].
        /// </summary>
        /// <value>
        /// <c>true</c> if [always sets jobs as post to web]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "AlwaysSetJobsAsPostToWeb")]
        public bool AlwaysSetJobsAsPostToWeb
        {
            get { return _alwaysSetJobsAsPostToWeb; }
            set
            {
                if (_alwaysSetJobsAsPostToWeb == value)
                {
                    return;
                }

                _alwaysSetJobsAsPostToWeb = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [job expiries require updating].
        /// </summary>
        /// <value>
        /// <c>true</c> if [job expiries require updating]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "JobExpiriesRequireUpdating")]
        public bool JobExpiriesRequireUpdating
        {
            get { return _jobExpiriesRequireUpdating; }
            set
            {
                if (_jobExpiriesRequireUpdating == value)
                {
                    return;
                }

                _jobExpiriesRequireUpdating = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [apply brands].
        /// </summary>
        /// <value>
        /// <c>true</c> if [apply brands]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "ApplyBrands")]
        public bool ApplyBrands
        {
            get { return _applyBrands; }
            set
            {
                if (_applyBrands == value)
                {
                    return;
                }

                _applyBrands = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the minimum margin profit warning.
        /// </summary>
        /// <value>
        /// The minimum margin profit warning.
        /// </value>
        [DataMember(Name = "MinimumMarginProfitWarning")]
        public decimal MinimumMarginProfitWarning
        {
            get { return _minimumMarginProfitWarning; }
            set
            {
                // Decimal equality compares value, so 1.0 and 1.00 count as equal and raise no
                // notification.
                if (_minimumMarginProfitWarning == value)
                {
                    return;
                }

                _minimumMarginProfitWarning = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets whether client interview notes are mandatory to add a comment when logging an interview comment.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is client interview notes mandatory; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "ClientInterviewNotesMandatory")]
        public bool ClientInterviewNotesMandatory
        {
            get { return _clientInterviewNotesMandatory; }
            set
            {
                if (_clientInterviewNotesMandatory == value)
                {
                    return;
                }

                _clientInterviewNotesMandatory = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets whether applicant interview notes are mandatory to add a comment when logging an interview comment.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is applicant interview notes mandatory; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "ApplicantInterviewNotesMandatory")]
        public bool ApplicantInterviewNotesMandatory
        {
            get { return _applicantInterviewNotesMandatory; }
            set
            {
                if (_applicantInterviewNotesMandatory == value)
                {
                    return;
                }

                _applicantInterviewNotesMandatory = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets whether job title list is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has job title from list enabled; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "CanFreeTypeJobTitle")]
        public bool CanFreeTypeJobTitle
        {
            // CanFreeTypeJobTitle is stored in _jobTitleFromList; the serialized name and the
            // property name are what callers see.
            get { return _jobTitleFromList; }
            set
            {
                if (_jobTitleFromList == value)
                {
                    return;
                }

                _jobTitleFromList = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether changes to a job brand will be audited.
        /// </summary>
        /// <value>
        ///   <c>true</c> if changes to a job brand will be audited; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsBrandChangeAudited")]
        public bool IsBrandChangeAudited
        {
            get { return _isBrandChangeAudited; }
            set
            {
                if (_isBrandChangeAudited == value)
                {
                    return;
                }

                _isBrandChangeAudited = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether changes to a job status will be audited.
        /// </summary>
        /// <value>
        ///   <c>true</c> if changes to a job status will be audited; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsStatusChangeAudited")]
        public bool IsStatusChangeAudited
        {
            get { return _isStatusChangeAudited; }
            set
            {
                if (_isStatusChangeAudited == value)
                {
                    return;
                }

                _isStatusChangeAudited = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether changes to a job category will be audited.
        /// </summary>
        /// <value>
        ///   <c>true</c> if changes to a job category will be audited; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsCategoryChangeAudited")]
        public bool IsCategoryChangeAudited
        {
            get { return _isCategoryChangeAudited; }
            set
            {
                if (_isCategoryChangeAudited == value)
                {
                    return;
                }

                _isCategoryChangeAudited = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether changes to a job access will be audited.
        /// </summary>
        /// <value>
        ///   <c>true</c> if changes to a job access will be audited; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsAccessGroupChangeAudited")]
        public bool IsAccessGroupChangeAudited
        {
            get { return _isAccessGroupChangeAudited; }
            set
            {
                if (_isAccessGroupChangeAudited == value)
                {
                    return;
                }

                _isAccessGroupChangeAudited = value;
                OnChanged();
            }
        }
        
        /// <summary>
        /// Gets or sets the default permanent start time.
        /// </summary>
        /// <value>
        /// The default permanent start time.
        /// </value>
        [DataMember(Name = "DefaultPermanentStartTime")]
        public TimeSpan DefaultPermanentStartTime
        {
            get { return _defaultPermanentStartTime; }
            set
            {
                // No check keeps start before end; a start of 18:00 with an end of 17:30 is
                // accepted.
                if (_defaultPermanentStartTime == value)
                {
                    return;
                }

                _defaultPermanentStartTime = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the default permanent end time.
        /// </summary>
        /// <value>
        /// The default permanent end time.
        /// </value>
        [DataMember(Name = "DefaultPermanentEndTime")]
        public TimeSpan DefaultPermanentEndTime
        {
            get { return _defaultPermanentEndTime; }
            set
            {
                if (_defaultPermanentEndTime == value)
                {
                    return;
                }

                _defaultPermanentEndTime = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether an application is available for job originator.
        /// </summary>
        /// <value>
        ///   <c>true</c> if an application is available for job originator; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsApplicationAvailable")]
        public bool IsApplicationAvailable
        {
            get { return _isApplicationAvailable; }
            set
            {
                if (_isApplicationAvailable == value)
                {
                    return;
                }

                _isApplicationAvailable = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a shortlist is available for job originator.
        /// </summary>
        /// <value>
        ///   <c>true</c> if a shortlist is available for job originator; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsShortlistAvailable")]
        public bool IsShortlistAvailable
        {
            get { return _isShortlistAvailable; }
            set
            {
                if (_isShortlistAvailable == value)
                {
                    return;
                }

                _isShortlistAvailable = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a pre-placement interview is available for job originator.
        /// </summary>
        /// <value>
        ///   <c>true</c> if a pre-placement interview is available for job originator; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsPrePlacementAvailable")]
        public bool IsPrePlacementAvailable
        {
            get { return _isPrePlacementAvailable; }
            set
            {
                if (_isPrePlacementAvailable == value)
                {
                    return;
                }

                _isPrePlacementAvailable = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the available reference gap days.
        /// </summary>
        /// <value>
        /// The reference gap days.
        /// </value>
        [DataMember(Name = "ReferenceGapDays")]
        public int ReferenceGapDays
        {
            get { return _referenceGapDays; }
            set
            {
                // Negative day counts are accepted; no range is enforced here.
                if (_referenceGapDays == value)
                {
                    return;
                }

                _referenceGapDays = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets whether a job description requires its country property set.
        /// </summary>
        /// <value>
        /// <c>true</c> if a job description requires its country property set; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "DescriptionRequiresCountry")]
        public bool DescriptionRequiresCountry
        {
            get { return _descriptionRequiresCountry; }
            set
            {
                if (_descriptionRequiresCountry == value)
                {
                    return;
                }

                _descriptionRequiresCountry = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [uses offer approvers].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [uses offer approvers]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "UsesOfferApprovers")]
        public bool UsesOfferApprovers
        {
            get { return _usesOfferApprovers; }
            set
            {
                if (_usesOfferApprovers == value)
                {
                    return;
                }

                _usesOfferApprovers = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [sets latest source on submission].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [sets latest source on submission]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "SetLatestSourceOnSubmission")]
        public bool SetLatestSourceOnSubmission
        {
            get { return _setLatestSourceOnSubmission; }
            set
            {
                if (_setLatestSourceOnSubmission == value)
                {
                    return;
                }

                _setLatestSourceOnSubmission = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is using fast job loader].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [should show fast job loader]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsUsingFastJobLoader")]
        public bool IsUsingFastJobLoader
        {
            get { return _isUsingFastJobLoader; }
            set
            {
                if (_isUsingFastJobLoader == value)
                {
                    return;
                }

                _isUsingFastJobLoader = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is using job templates].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [should show job templates]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsUsingJobTemplates")]
        public bool IsUsingJobTemplates
        {
            get { return _isUsingJobTemplates; }
            set
            {
                if (_isUsingJobTemplates == value)
                {
                    return;
                }

                _isUsingJobTemplates = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is using retained jobs].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is using retained jobs]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsUsingRetainedJobs")]
        public bool IsUsingRetainedJobs
        {
            get { return _isUsingRetainedJobs; }
            set
            {
                if (_isUsingRetainedJobs == value)
                {
                    return;
                }

                _isUsingRetainedJobs = value;
                OnChanged();
            }
        }
    }
}
