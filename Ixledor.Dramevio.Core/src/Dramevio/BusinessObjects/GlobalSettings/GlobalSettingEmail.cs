/*
 * Holds email settings: whether sent and received emails are attached and the threshold that goes
 * with it, the automatic email comment option and its enabled flag, one flag for each target
 * (companies, contacts, applicants, submissions, interviews, job offers, placements and jobs)
 * saying whether terms are attached when emailing it, and two lists of excluded domains. The
 * constructor seeds the threshold at 100, the comment option at Disabled, an empty
 * action-exclusion list and a six-entry list of common mail domains for match exclusion. A display
 * wrapper for the threshold is excluded from serialization and only translates to and from the
 * stored threshold. Setters notify through the inherited OnChanged only when the value differs.
 */
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Lib.Comments;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{ 
    [DataContract]
    public class GlobalSettingEmail : BasePropertyChangedObject, IGlobalSettingEmail
    {
        private bool _attachSentReceivedEmails;
        private int _attachSentReceivedEmailsThreshold;
        private EmailCommentOption _autoEmailCommentOption;

        private string[] _domainActionExclusions;
        private string[] _domainMatchExclusions;

        private bool _isTermsAttachedWhenEmailingJobOffer;
        private bool _isTermsAttachedWhenEmailingInterview;
        private bool _isTermsAttachedWhenEmailingSubmission;
        private bool _isTermsAttachedWhenEmailingApplicant;
        private bool _isTermsAttachedWhenEmailingContact;
        private bool _isTermsAttachedWhenEmailingCompany;
        private bool _isTermsAttachedWhenEmailingJob;
        private bool _isTermsAttachedWhenEmailingPlacement;
        private bool? _isAutoEmailCommentEnabled;

        public GlobalSettingEmail()
        {
            // Defaults are written to the fields, bypassing the setters, so construction raises no
            // change notifications; the eight terms flags stay false and
            // _isAutoEmailCommentEnabled stays null, which lets its getter derive a value on first
            // read.
            _attachSentReceivedEmails = false;
            _attachSentReceivedEmailsThreshold = 100;
            _autoEmailCommentOption = EmailCommentOption.Disabled;
            // An empty array rather than null gives readers of DomainActionExclusions zero entries
            // to enumerate.
            _domainActionExclusions = new string[0];

            //generic email domains
            _domainMatchExclusions = new string[]
            {
                "gmail.com",
                "hotmail.com",
                "hotmail.co.uk",
                "outlook.com",
                "yahoo.com",
                "yahoo.co.uk"
            };
        }

        [DataMember(Name = "AttachSentReceivedEmails")]
        public bool AttachSentReceivedEmails
        {
            get { return _attachSentReceivedEmails; }
            set
            {
                if (_attachSentReceivedEmails == value) return;
                _attachSentReceivedEmails = value;
                OnChanged();
            }
        }
        [DataMember(Name = "AttachSentReceivedEmailsThreshold")]
        public int AttachSentReceivedEmailsThreshold
        {
            get { return _attachSentReceivedEmailsThreshold; }
            set
            {
                // Any int is stored, including zero, negatives and int.MaxValue; int.MaxValue is
                // the value the display property below treats as having no threshold.
                if (_attachSentReceivedEmailsThreshold == value) return;
                _attachSentReceivedEmailsThreshold = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Used to bind in UI with a check box
        /// </summary>
        [IgnoreDataMember]
        public int? AttachSentReceivedEmailsThresholdDisplay
        {
            get
            {
                // int.MaxValue works as a sentinel: a threshold of 100 reads back as 100, while
                // int.MaxValue reads back as null. Setting int.MaxValue directly also reads back
                // as null, so the two paths end in the same state.
                return AttachSentReceivedEmailsThreshold != int.MaxValue
                    ? AttachSentReceivedEmailsThreshold
                    : null;
            }
            // Writes through AttachSentReceivedEmailsThreshold, so that property's equality guard
            // and OnChanged apply; a null value stores int.MaxValue.
            set { AttachSentReceivedEmailsThreshold = value ?? int.MaxValue; }
        }

        [DataMember(Name = "AutoEmailCommentOption")]
        public EmailCommentOption AutoEmailCommentOption
        {
            get { return _autoEmailCommentOption; }
            set
            {
                if (_autoEmailCommentOption == value) return;
                _autoEmailCommentOption = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsAutoEmailCommentEnabled")]
        public bool? IsAutoEmailCommentEnabled
        {
            // On the first read while the field is null, the getter derives the flag from
            // AutoEmailCommentOption (Disabled gives false, any other option gives true) and
            // caches it without calling OnChanged. After that the cached value is returned even if
            // the option changes: reading once while Disabled and then setting another option
            // still yields false. Setting null clears the cache, so the next read derives the flag
            // again.
            get { return _isAutoEmailCommentEnabled ?? (_isAutoEmailCommentEnabled = _autoEmailCommentOption != EmailCommentOption.Disabled); }
            set
            {
                // Lifted bool? equality means setting null while nothing is cached is a no-op,
                // since null == null holds.
                if (_isAutoEmailCommentEnabled == value) return;
                _isAutoEmailCommentEnabled = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTermsAttachedWhenEmailingCompany")]
        public bool IsTermsAttachedWhenEmailingCompany
        {
            get { return _isTermsAttachedWhenEmailingCompany; }
            set
            {
                if (_isTermsAttachedWhenEmailingCompany == value) return;
                _isTermsAttachedWhenEmailingCompany = value;
                OnChanged();
            }
        }
        [DataMember(Name = "IsTermsAttachedWhenEmailingContact")]
        public bool IsTermsAttachedWhenEmailingContact
        {
            get { return _isTermsAttachedWhenEmailingContact; }
            set
            {
                if (_isTermsAttachedWhenEmailingContact == value) return;
                _isTermsAttachedWhenEmailingContact = value;
                OnChanged();
            }
        }
        [DataMember(Name = "IsTermsAttachedWhenEmailingApplicant")]
        public bool IsTermsAttachedWhenEmailingApplicant
        {
            get { return _isTermsAttachedWhenEmailingApplicant; }
            set
            {
                if (_isTermsAttachedWhenEmailingApplicant == value) return;
                _isTermsAttachedWhenEmailingApplicant = value;
                OnChanged();
            }
        }
        [DataMember(Name = "IsTermsAttachedWhenEmailingSubmission")]
        public bool IsTermsAttachedWhenEmailingSubmission
        {
            get { return _isTermsAttachedWhenEmailingSubmission; }
            set
            {
                if (_isTermsAttachedWhenEmailingSubmission == value) return;
                _isTermsAttachedWhenEmailingSubmission = value;
                OnChanged();
            }
        }
        [DataMember(Name = "IsTermsAttachedWhenEmailingInterview")]
        public bool IsTermsAttachedWhenEmailingInterview
        {
            get { return _isTermsAttachedWhenEmailingInterview; }
            set
            {
                if (_isTermsAttachedWhenEmailingInterview == value) return;
                _isTermsAttachedWhenEmailingInterview = value;
                OnChanged();
            }
        }
        [DataMember(Name = "IsTermsAttachedWhenEmailingJobOffer")]
        public bool IsTermsAttachedWhenEmailingJobOffer
        {
            get { return _isTermsAttachedWhenEmailingJobOffer; }
            set
            {
                if (_isTermsAttachedWhenEmailingJobOffer == value) return;
                _isTermsAttachedWhenEmailingJobOffer = value;
                OnChanged();
            }
        }
        [DataMember(Name = "IsTermsAttachedWhenEmailingPlacement")]
        public bool IsTermsAttachedWhenEmailingPlacement
        {
            get { return _isTermsAttachedWhenEmailingPlacement; }
            set
            {
                if (_isTermsAttachedWhenEmailingPlacement == value) return;
                _isTermsAttachedWhenEmailingPlacement = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTermsAttachedWhenEmailingJob")]
        public bool IsTermsAttachedWhenEmailingJob
        {
            get { return _isTermsAttachedWhenEmailingJob; }
            set
            {
                if (_isTermsAttachedWhenEmailingJob == value) return;
                _isTermsAttachedWhenEmailingJob = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DomainActionExclusions")]
        public string[] DomainActionExclusions
        {
            get { return _domainActionExclusions; }
            set
            {
                // Arrays compare by reference, so assigning a new array with the same entries
                // still calls OnChanged, while editing elements of the current array in place
                // raises nothing.
                if (_domainActionExclusions == value) return;
                _domainActionExclusions = value;
                OnChanged();
            }
        }
        [DataMember(Name = "DomainMatchExclusions")]
        public string[] DomainMatchExclusions
        {
            get { return _domainMatchExclusions; }
            set
            {
                // The same reference comparison applies here, so replacing the default six-entry
                // array with an identical copy still notifies.
                if (_domainMatchExclusions == value) return;
                _domainMatchExclusions = value;
                OnChanged();
            }
        }
    }
}
