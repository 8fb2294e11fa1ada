/*
 * Stores, for one integration, its connection details, its bulk-load scheduling and timestamps,
 * and its last-job status. It also stores per-record-type media sources and identifier lists, as a
 * data contract with a fixed serialized name on each property. Every setter writes its field and
 * then calls the inherited OnChanged, so a serializer that sets these properties triggers one
 * notification per member it assigns. There is no constructor, so fields start at type defaults:
 * null strings, lists and nullables, zero numbers, and Cube19MediaSource at its default. No member
 * reads another, so related values such as the two hour bounds or the three job fields are never
 * checked against each other.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IntegrationSettings;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Settings.Integrations;

namespace Ixledor.Dramevio.BusinessObjects.IntegrationSettings
{
    /// <summary>
    /// Data contract for the bulk-load integration. Every setter raises a change notification, even
    /// when the new value equals the current one.
    /// </summary>
    [DataContract]
    public class IntegrationSettingCube19 : BasePropertyChangedObject, IIntegrationSettingCube19
    {
        /// <summary>
        /// Serialized as "DefaultUserId"; each data member name below is fixed, so renaming a
        /// property does not change the contract.
        /// </summary>
        private int _defaultUserId;
        /// <summary>
        /// Free text. No address format check happens here, and a new instance holds null.
        /// </summary>
        private string _onBulkLoadFailedEmailAddress;
        /// <summary>
        /// Held as a string rather than a Uri, so nothing here parses it; malformed text is stored
        /// and returned unchanged.
        /// </summary>
        private string _apiUri;
        private string _apiUserName;
        private string _apiPassword;
        /// <summary>
        /// Host and port are stored separately; a new instance holds a null host and port 0.
        /// </summary>
        private string _sftpHost;
        /// <summary>
        /// Stored as ushort, so any value from 0 to 65535 is accepted; no range check happens here.
        /// </summary>
        private ushort _sftpPort;
        /// <summary>
        /// API and SFTP user names are separate fields, so each connection can use a different
        /// account.
        /// </summary>
        private string _sftpUserName;
        /// <summary>
        /// Null means no bulk load time has been recorded.
        /// </summary>
        private DateTime? _lastBulkLoadDateTime;
        /// <summary>
        /// Both hour bounds are nullable bytes with no range or ordering check, so values above 23
        /// are accepted as they are.
        /// </summary>
        private byte? _deferBulkLoadUntilHourStart;
        /// <summary>
        /// Example: Start 22 with End 6 is stored as given, and so is Start 5 with End 5; nothing
        /// here compares the two.
        /// </summary>
        private byte? _deferBulkLoadUntilHourEnd;
        /// <summary>
        /// Kept separate from the last bulk load time: one records a check, the other a load.
        /// </summary>
        private DateTime? _bulkLoadRequiredLastCheckedDateTime;
        /// <summary>
        /// This and the next two fields describe the most recent bulk job; each one is set on its
        /// own, with no link between them.
        /// </summary>
        private int? _lastBulkJobIdentifier;
        /// <summary>
        /// Free text, not an enum, so any status string is stored without a check.
        /// </summary>
        private string _lastBulkJobStatus;
        private string _lastBulkJobMessage;
        /// <summary>
        /// There are four media sources, for applicants, jobs, permanent placements and contract
        /// placements; each is set on its own.
        /// </summary>
        private Cube19MediaSource _applicantMediaSource;
        /// <summary>
        /// The identifier lists are held by reference. Adding to or removing from a list raises no
        /// change notification; only assigning a new list does.
        /// </summary>
        private IList<int> _applicantUserFieldIdentifierList;
        private IList<int> _companyUserFieldIdentifierList;
        private IList<int> _companyContactUserFieldIdentifierList;
        private Cube19MediaSource _jobMediaSource;
        /// <summary>
        /// Job identifiers are kept apart from the applicant, company and placement lists; an id in
        /// one list has no effect on another.
        /// </summary>
        private IList<int> _jobUserFieldIdentifierList;
        /// <summary>
        /// Holds comment type identifiers, unlike the surrounding lists of user field identifiers.
        /// </summary>
        private IList<int> _commentTypeIdentifierList;
        /// <summary>
        /// The three placement user field ids are nullable; null means none is configured for that
        /// placement type.
        /// </summary>
        private int? _includeContractPlacementUserFieldId;
        private int? _includePermanentPlacementUserFieldId;
        /// <summary>
        /// The temporary placement id has no matching media source or identifier list in this
        /// class, unlike the permanent and contract placements.
        /// </summary>
        private int? _includeTemporaryPlacementUserFieldId;
        private Cube19MediaSource _permanentPlacementMediaSource;
        private Cube19MediaSource _contractPlacementMediaSource;
        private IList<int> _permanentPlacementUserFieldIdentifierList;
        private IList<int> _contractPlacementUserFieldIdentifierList;
        /// <summary>
        /// Null until assigned, so a caller reading any of these lists on a new instance must
        /// handle null.
        /// </summary>
        private IList<int> _userUserFieldIdentifierList;

        /// <summary>
        /// Serialized as "DefaultUserId"; an int defaults to 0 when it is missing from the data.
        /// </summary>
        [DataMember(Name = "DefaultUserId")]
        public int DefaultUserId
        {
            get { return _defaultUserId; }
            set
            {
                // Example: assigning 12 twice stores 12 twice and raises two notifications, so a
                // listener sees two notifications for one value.
                _defaultUserId = value;
                OnChanged();
            }
        }

        [DataMember(Name = "OnBulkLoadFailedEmailAddress")]
        public string OnBulkLoadFailedEmailAddress
        {
            get { return _onBulkLoadFailedEmailAddress; }
            set
            {
                // An empty or null address is stored like any other value.
                _onBulkLoadFailedEmailAddress = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ApiUri")]
        public string ApiUri
        {
            get { return _apiUri; }
            set
            {
                _apiUri = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ApiUserName")]
        public string ApiUserName
        {
            get { return _apiUserName; }
            set
            {
                // Replaced independently of ApiPassword, so updating both credentials takes two
                // assignments and raises two notifications.
                _apiUserName = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Serialized as a data member together with the other connection fields.
        /// </summary>
        [DataMember(Name = "ApiPassword")]
        public string ApiPassword
        {
            get { return _apiPassword; }
            set
            {
                _apiPassword = value;
                OnChanged();
            }
        }

        [DataMember(Name = "SftpHost")]
        public string SftpHost
        {
            get { return _sftpHost; }
            set
            {
                _sftpHost = value;
                OnChanged();
            }
        }

        [DataMember(Name = "SftpPort")]
        public ushort SftpPort
        {
            get { return _sftpPort; }
            set
            {
                // A value beyond 65535 must be cast first. Unchecked, (ushort)70000 wraps to 4464,
                // since 70000 − 65536 = 4464.
                _sftpPort = value;
                OnChanged();
            }
        }

        [DataMember(Name = "SftpUserName")]
        public string SftpUserName
        {
            get { return _sftpUserName; }
            set
            {
                _sftpUserName = value;
                OnChanged();
            }
        }

        [DataMember(Name = "LastBulkLoadDateTime")]
        public DateTime? LastBulkLoadDateTime
        {
            get { return _lastBulkLoadDateTime; }
            set
            {
                // Stored with whatever DateTimeKind it carries; no conversion to UTC or local time
                // happens here.
                _lastBulkLoadDateTime = value;
                OnChanged();
            }
        }


        [DataMember(Name = "DeferBulkLoadUntilHourStart")]
        public byte? DeferBulkLoadUntilHourStart
        {
            get { return _deferBulkLoadUntilHourStart; }
            set
            {
                // A byte holds 0 to 255, so 24 or 200 is accepted; null clears the bound.
                _deferBulkLoadUntilHourStart = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DeferBulkLoadUntilHourEnd")]
        public byte? DeferBulkLoadUntilHourEnd
        {
            get { return _deferBulkLoadUntilHourEnd; }
            set
            {
                // Set independently of the start bound. Assigning it before or after the start
                // gives the same stored pair, though each call notifies.
                _deferBulkLoadUntilHourEnd = value;
                OnChanged();
            }
        }

        [DataMember(Name = "BulkLoadRequiredLastCheckedDateTime")]
        public DateTime? BulkLoadRequiredLastCheckedDateTime
        {
            get { return _bulkLoadRequiredLastCheckedDateTime; }
            set
            {
                // Updated on its own. Assigning it leaves LastBulkLoadDateTime unchanged, and the
                // reverse holds too.
                _bulkLoadRequiredLastCheckedDateTime = value;
                OnChanged();
            }
        }

        [DataMember(Name = "LastBulkJobIdentifier")]
        public int? LastBulkJobIdentifier
        {
            get { return _lastBulkJobIdentifier; }
            set
            {
                // Assigning a new identifier leaves LastBulkJobStatus and LastBulkJobMessage as
                // they were, so after this assignment alone the three can describe different jobs.
                _lastBulkJobIdentifier = value;
                OnChanged();
            }
        }

        [DataMember(Name = "LastBulkJobStatus")]
        public string LastBulkJobStatus
        {
            get { return _lastBulkJobStatus; }
            set
            {
                // Setting the status does not touch the message, so a new status can sit beside an
                // earlier message until the message is also assigned.
                _lastBulkJobStatus = value;
                OnChanged();
            }
        }

        [DataMember(Name = "LastBulkJobMessage")]
        public string LastBulkJobMessage
        {
            get { return _lastBulkJobMessage; }
            set
            {
                // Null and long text are both stored; no length limit is applied here.
                _lastBulkJobMessage = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ApplicantMediaSource")]
        public Cube19MediaSource ApplicantMediaSource
        {
            get { return _applicantMediaSource; }
            set
            {
                _applicantMediaSource = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Replacing the list raises a notification; changing its contents does not.
        /// </summary>
        [DataMember(Name = "ApplicantUserFieldIdentifierList")]
        public IList<int> ApplicantUserFieldIdentifierList
        {
            get { return _applicantUserFieldIdentifierList; }
            set
            {
                // Stores the caller's list itself. A caller that keeps and later edits that list
                // changes what this object returns, without a notification.
                _applicantUserFieldIdentifierList = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CompanyUserFieldIdentifierList")]
        public IList<int> CompanyUserFieldIdentifierList
        {
            get { return _companyUserFieldIdentifierList; }
            set
            {
                _companyUserFieldIdentifierList = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CompanyContactUserFieldIdentifierList")]
        public IList<int> CompanyContactUserFieldIdentifierList
        {
            get { return _companyContactUserFieldIdentifierList; }
            set
            {
                _companyContactUserFieldIdentifierList = value;
                OnChanged();
            }
        }

        [DataMember(Name = "JobMediaSource")]
        public Cube19MediaSource JobMediaSource
        {
            get { return _jobMediaSource; }
            set
            {
                _jobMediaSource = value;
                OnChanged();
            }
        }

        [DataMember(Name = "JobUserFieldIdentifierList")]
        public IList<int> JobUserFieldIdentifierList
        {
            get { return _jobUserFieldIdentifierList; }
            set
            {
                _jobUserFieldIdentifierList = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CommentTypeIdentifierList")]
        public IList<int> CommentTypeIdentifierList
        {
            get { return _commentTypeIdentifierList; }
            set
            {
                _commentTypeIdentifierList = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IncludeContractPlacementUserFieldId")]
        public int? IncludeContractPlacementUserFieldId
        {
            get { return _includeContractPlacementUserFieldId; }
            set
            {
                // Zero is a stored value distinct from null, so clearing the id needs null, not 0.
                _includeContractPlacementUserFieldId = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IncludePermanentPlacementUserFieldId")]
        public int? IncludePermanentPlacementUserFieldId
        {
            get { return _includePermanentPlacementUserFieldId; }
            set
            {
                // Each placement id is its own nullable, so permanent can be null while contract
                // holds 0 or another id.
                _includePermanentPlacementUserFieldId = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IncludeTemporaryPlacementUserFieldId")]
        public int? IncludeTemporaryPlacementUserFieldId
        {
            get { return _includeTemporaryPlacementUserFieldId; }
            set
            {
                _includeTemporaryPlacementUserFieldId = value;
                OnChanged();
            }
        }

        [DataMember(Name = "PermanentPlacementMediaSource")]
        public Cube19MediaSource PermanentPlacementMediaSource
        {
            get { return _permanentPlacementMediaSource; }
            set
            {
                // Each placement media source is set without reference to the placement user field
                // ids above.
                _permanentPlacementMediaSource = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ContractPlacementMediaSource")]
        public Cube19MediaSource ContractPlacementMediaSource
        {
            get { return _contractPlacementMediaSource; }
            set
            {
                _contractPlacementMediaSource = value;
                OnChanged();
            }
        }

        [DataMember(Name = "PermanentPlacementUserFieldIdentifierList")]
        public IList<int> PermanentPlacementUserFieldIdentifierList
        {
            get { return _permanentPlacementUserFieldIdentifierList; }
            set
            {
                // Null and empty lists are both accepted and are stored as different values.
                _permanentPlacementUserFieldIdentifierList = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ContractPlacementUserFieldIdentifierList")]
        public IList<int> ContractPlacementUserFieldIdentifierList
        {
            get { return _contractPlacementUserFieldIdentifierList; }
            set
            {
                // Kept separate from the permanent placement list. The same identifier may appear
                // in both, as nothing here checks for overlap or duplicates.
                _contractPlacementUserFieldIdentifierList = value;
                OnChanged();
            }
        }

        [DataMember(Name = "UserUserFieldIdentifierList")]
        public IList<int> UserUserFieldIdentifierList
        {
            get { return _userUserFieldIdentifierList; }
            set
            {
                // Holds identifiers for users, separate from DefaultUserId, which is a single id
                // stored on its own.
                _userUserFieldIdentifierList = value;
                OnChanged();
            }
        }

    }
}
