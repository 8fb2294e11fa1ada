/*
 * Carries a person's submission to a job at one submission level, along with job, company,
 * supplier, reminder and status data, and works out display statuses from that data. The status
 * getters compare ThisSubmissionLevel, which subclasses assign, with
 * CurrentPersonSubmissionLevelType through the rank table in GetSubmissionLevelValue. Some of them
 * also read the virtual HasBeenSuperseded, the job-open flag, the draft flag and the placement
 * flag. AssignJobProperties and AssignPersonProperties copy the submission's fields onto job and
 * person objects. The SubmissionLevel methods treat AssociatedSubmissionLevels as a list that is
 * created on first use and never gets a duplicate through AddSubmissionLevel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using PhoneNumbers;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Class
    /// </summary>
    [DataContract]
    public class SubmissionShared : CommonBusinessObject, ISubmissionShared
    {

        #region Properties

        /// <summary>
        /// The level this record stands for. Each rank comparison below uses it, so a value outside
        /// GetSubmissionLevelValue's table makes those getters throw. The protected setter limits
        /// assignment to this class and its subclasses.
        /// </summary>
        public virtual PersonSubmissionLevelRecordType ThisSubmissionLevel { get; protected set; }

        [DataMember(Name = "CompanyId")] public int CompanyId { get; set; }

        [DataMember(Name = "PersonId")] public int PersonId { get; set; }

        [DataMember(Name = "JobId")] public int? JobId { get; set; }

        [DataMember(Name = "WorkType")] public WorkType WorkType { get; set; }

        [DataMember(Name = "RecordSourceId")] public int? RecordSourceId { get; set; }

        [DataMember(Name = "SourceTableId")] public DramevioTableId? SourceTableId { get; set; }

        [DataMember(Name = "SourceRecordId")] public int? SourceRecordId { get; set; }

        [DataMember(Name = "MediaChannelListItemId")] public int? MediaChannelListItemId { get; set; }

        [DataMember(Name = "SourceName1")] public string SourceName1 { get; set; }

        [DataMember(Name = "SourceName2")] public string SourceName2 { get; set; }

        /// <summary>
        /// Stores the Title of this persons record.
        /// </summary>
        [DataMember(Name = "PersonTitle")]
        public string PersonTitle { get; set; }

        /// <summary>
        /// Gets and sets the FirstName of this applicant.
        /// </summary>
        [DataMember(Name = "PersonFirstName")]
        public string PersonFirstName { get; set; }

        /// <summary>
        /// Stores the MiddleName of this persons record.
        /// </summary>
        [DataMember(Name = "PersonMiddleName")]
        public string PersonMiddleName { get; set; }

        /// <summary>
        /// Gets and sets the LastName of this applicant.
        /// </summary>
        [DataMember(Name = "PersonLastName")]
        public string PersonLastName { get; set; }

        [IgnoreDataMember]
        public string PersonsInitials => PersonNameHelper.Initials(PersonFirstName, PersonLastName);

        [DataMember(Name = "CompanyName")] public string CompanyName { get; set; }

        /// <summary>
        /// Returns the first character of CompanyName as a string, or null when the name is null or
        /// empty. For example, a name of "Harbour Ltd" gives "H".
        /// </summary>
        [IgnoreDataMember]
        public string CompanyInitials =>
            !string.IsNullOrEmpty(CompanyName) ? CompanyName[0].ToString() : null;

        [DataMember(Name = "PersonSubmissionId")]
        public int PersonSubmissionId { get; set; }

        [DataMember(Name = "PersonSubmissionLevelId")]
        public int PersonSubmissionLevelId { get; set; }

        /// <summary>
        /// There is no DataMember attribute, so under the DataContract opt-in this reminder time is
        /// not serialized with the other fields and comes back unset after a round trip.
        /// </summary>
        public DateTime? ReminderDateTime { get; set; }

        public bool HasReminder => ReminderDateTime.HasValue;

        public int? ReminderId { get; set; }

        [DataMember(Name = "StatusListItemId")]
        public int StatusListItemId { get; set; }

        [DataMember(Name = "StatusName")] public string StatusName { get; set; }

        [DataMember(Name = "StatusColour")]
        public int? StatusColour { get; set; }

        [DataMember(Name = "IsDraft")] public bool IsDraft { get; set; }

        [DataMember(Name = "IsActive")] public bool IsActive { get; set; }

        /// <summary>
        /// True only when a current level is known and either this level ranks below it or the
        /// record has been superseded. For example, this level CurriculumVitae (rank 2) with
        /// current Interview (rank 9) gives 2 &lt; 9, so the result is true. HasBeenSuperseded is
        /// read only when that rank test fails.
        /// </summary>
        public bool IsProgressed =>
            CurrentPersonSubmissionLevelType.HasValue && (GetSubmissionLevelValue(ThisSubmissionLevel) <
                                                          GetSubmissionLevelValue(CurrentPersonSubmissionLevelType
                                                              .Value) || HasBeenSuperseded);

        /// <summary>
        /// The base answer is false. Subclasses can override it, and the override then feeds
        /// IsProgressed, SubmissionStatusType and SubmissionHighestLevelStatusType.
        /// </summary>
        public virtual bool HasBeenSuperseded => false;

        /// <summary>
        /// True only when no placement exists, the highest level is a draft, and this record is not
        /// itself the current level.
        /// </summary>
        public bool IsHighestLevelDraftAvailable =>
            !PlacementId.HasValue && IsHighestLevelDraft && !IsHighestLevelCurrent;

        public bool IsPending => IsHighestLevelPending;

        /// <summary>
        /// Not part of the data contract. Set it before reading CurrentMainStatus,
        /// SubmissionStatusType or SubmissionHighestLevelStatusType, because each of them branches
        /// on it.
        /// </summary>
        public bool IsAssociatedJobOpen { get; set; }

        [DataMember(Name = "CurrentPersonSubmissionLevelId")]
        public int? CurrentPersonSubmissionLevelId { get; set; }

        [DataMember(Name = "CurrentPersonSubmissionLevelStatusName")]
        public string CurrentPersonSubmissionLevelStatusName { get; set; }

        [DataMember(Name = "CurrentPersonSubmissionLevelType")]
        public PersonSubmissionLevelRecordType? CurrentPersonSubmissionLevelType { get; set; }

        [DataMember(Name = "CurrentPersonSubmissionLevelSendStatus")]
        public SubmissionPostingStatus? CurrentPersonSubmissionLevelSendStatus { get; set; }

        [DataMember(Name = "PreviousLevelRecordType")]
        public PersonSubmissionLevelRecordType? PreviousLevelRecordType { get; set; }

        [DataMember(Name = "IsHighestLevelActive")]
        public bool IsHighestLevelActive { get; set; }

        [DataMember(Name = "IsHighestLevelDraft")]
        public bool IsHighestLevelDraft { get; set; }

        /// <summary>
        /// Draft wins whenever IsHighestLevelDraft is set. Otherwise the result is Active when
        /// IsHighestLevelActive is set, and Complete when neither flag is set.
        /// </summary>
        public HighestLevelStatusIndicator HighestLevelStatusIndicator
        {
            get
            {
                if (!IsHighestLevelDraft && IsHighestLevelActive)
                    return HighestLevelStatusIndicator.Active;
                if (IsHighestLevelDraft)
                    return HighestLevelStatusIndicator.Draft;
                return !IsHighestLevelActive ? HighestLevelStatusIndicator.Complete : HighestLevelStatusIndicator.Active;
            }
        }

        /// <summary>
        /// GetValueOrDefault returns the enum default for null. The HasValue test stops a null send
        /// status from counting as Pending in case Pending is that default value.
        /// </summary>
        public bool IsHighestLevelPending =>
            CurrentPersonSubmissionLevelSendStatus.GetValueOrDefault() == SubmissionPostingStatus.Pending &&
            CurrentPersonSubmissionLevelSendStatus.HasValue;

        /// <summary>
        /// The HasValue test stops a null current level from matching ThisSubmissionLevel when this
        /// level equals the enum default, which GetValueOrDefault returns for null.
        /// </summary>
        public bool IsHighestLevelCurrent =>
            ThisSubmissionLevel == CurrentPersonSubmissionLevelType.GetValueOrDefault() &&
            CurrentPersonSubmissionLevelType.HasValue;

        [DataMember(Name = "SuppliedByTableId")]
        public DramevioTableId? SuppliedByTableId { get; set; }

        [DataMember(Name = "SuppliedByRecordId")]
        public int? SuppliedByRecordId { get; set; }

        [DataMember(Name = "SuppliedByPersonTitle")]
        public string SuppliedByPersonTitle { get; set; }

        [DataMember(Name = "SuppliedByPersonFirstName")]
        public string SuppliedByPersonFirstName { get; set; }

        [DataMember(Name = "SuppliedByPersonMiddleName")]
        public string SuppliedByPersonMiddleName { get; set; }

        [DataMember(Name = "SuppliedByPersonLastName")]
        public string SuppliedByPersonLastName { get; set; }

        /// <summary>
        /// Built from the first and last name only; the title and middle name are not used.
        /// </summary>
        public string SuppliedByPersonsName =>
            PersonNameHelper.FullName(SuppliedByPersonFirstName, SuppliedByPersonLastName);

        [DataMember(Name = "SuppliedDateTime")]
        public DateTime? SuppliedDateTime { get; set; }

        [DataMember(Name = "SuppliedByCompanyName")]
        public string SuppliedByCompanyName { get; set; }

        [DataMember(Name = "JobTitle")] public string JobTitle { get; set; }

        [DataMember(Name = "CompanyContactId")]
        public int? CompanyContactId { get; set; }

        [DataMember(Name = "WorkingForCompanyContactId")]
        public int? WorkingForCompanyContactId { get; set; }

        [DataMember(Name = "PreviousSubmissionLevelId")]
        public int? PreviousSubmissionLevelId { get; set; }

        [DataMember(Name = "AssociatedSubmissionLevels")]
        public List<PersonSubmissionLevelRecordType> AssociatedSubmissionLevels { get; set; }

        [DataMember(Name = "PlacementId")] public int? PlacementId { get; set; }

        /// <summary>
        /// The checks run in order and the first match wins. JobClosed needs a closed job, with
        /// this level current and not progressed. After that come Pending, then Progressed, then
        /// Draft, and otherwise Empty. For example, an open job with no pending send and this level
        /// ranked below the current one gives Progressed.
        /// </summary>
        [IgnoreDataMember]
        public SubmissionCurrentStatus CurrentMainStatus
        {
            get
            {
                if (!IsAssociatedJobOpen && IsHighestLevelCurrent && !IsProgressed)
                    return SubmissionCurrentStatus.JobClosed;
                if (IsPending)
                    return SubmissionCurrentStatus.Pending;
                if (IsProgressed)
                    return SubmissionCurrentStatus.Progressed;
                return IsDraft ? SubmissionCurrentStatus.Draft : SubmissionCurrentStatus.Empty;
            }
        }

        [IgnoreDataMember] public SubmissionCurrentStatus CurrentHighestLevelStatus { get; }

        [DataMember(Name = "RecordImagePermissionGroup")]
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        [DataMember(Name = "CompanyRecordImagePermissionGroup")]
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible), Prefix = "Company")]
        public RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }

        public int? CompanyStatusColour { get; set; }

        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible), Prefix = "Contact")]
        public RecordImagePermissionGroup ContactRecordImagePermissionGroup { get; set; }

        public int? ContactPersonId { get; set; }

        public int? ContactStatusColour { get; set; }

        public int? PersonStatusColour { get; set; }

        public int? CurrentEntityNumber { get; set; }

        /// <summary>
        /// A null CurrentEntityNumber reads as 0, so it yields false.
        /// </summary>
        public bool IsEntityNumberTwoOrMore =>
            CurrentEntityNumber.GetValueOrDefault() >= 2 && CurrentEntityNumber.HasValue;

        public string HighestLevelStatusName { get; set; }

        public int RecordCount { get; set; }

        /// <summary>
        /// The same rank test as in IsProgressed, but it ignores supersession and also requires
        /// that no placement exists.
        /// </summary>
        public bool IsHighestLevelStatusAvailable => CurrentPersonSubmissionLevelType.HasValue &&
                                                     GetSubmissionLevelValue(ThisSubmissionLevel) <
                                                     GetSubmissionLevelValue(CurrentPersonSubmissionLevelType.Value) &&
                                                     !PlacementId.HasValue;

        /// <summary>
        /// The first match wins. Empty needs an active record, a closed job, and this level current
        /// and not progressed. LaterLevel needs a known current level plus one of two things: a
        /// higher current rank, or (because &amp;&amp; binds tighter than ||) this level being one
        /// of the two invoice levels while superseded. Otherwise the result is Draft when IsDraft
        /// is set, else Complete.
        /// </summary>
        public SubmissionStatusType SubmissionStatusType
        {
            get
            {
                if (!IsProgressed && IsHighestLevelCurrent && !IsAssociatedJobOpen && IsActive) return SubmissionStatusType.Empty;
                if (CurrentPersonSubmissionLevelType.HasValue &&
                    (GetSubmissionLevelValue(CurrentPersonSubmissionLevelType.Value) >
                     GetSubmissionLevelValue(ThisSubmissionLevel) || (ThisSubmissionLevel == PersonSubmissionLevelRecordType.SynergyInvoice ||
                         ThisSubmissionLevel == PersonSubmissionLevelRecordType.NonRPOInvoice) &&
                     HasBeenSuperseded)) return SubmissionStatusType.LaterLevel;
                if (IsDraft) return SubmissionStatusType.Draft;
                return SubmissionStatusType.Complete;
            }
        }

        public bool IsCurrentlySending => SubmissionStatusType == SubmissionStatusType.CurrentlySending;

        /// <summary>
        /// A placement takes precedence over everything, then a closed job. When a current level
        /// ranks above this one, the result is Draft or Active depending on IsHighestLevelDraft. A
        /// superseded invoice level gives Inactive, and every other case falls through to Pending.
        /// For example, no placement, an open job, current Interview (9) over this CurriculumVitae
        /// (2) and a highest level that is not a draft gives Active.
        /// </summary>
        public SubmissionHighestLevelStatusType SubmissionHighestLevelStatusType
        {
            get
            {
                if (PlacementId.HasValue) return SubmissionHighestLevelStatusType.PlacementRecord;
                if (!IsAssociatedJobOpen) return SubmissionHighestLevelStatusType.JobClosed;
                if (CurrentPersonSubmissionLevelType.HasValue)
                {
                    if (GetSubmissionLevelValue(CurrentPersonSubmissionLevelType.Value) > GetSubmissionLevelValue(ThisSubmissionLevel))
                    {
                        if (IsHighestLevelDraft) return SubmissionHighestLevelStatusType.Draft;
                        return SubmissionHighestLevelStatusType.Active;
                    }
                }

                if ((ThisSubmissionLevel == PersonSubmissionLevelRecordType.SynergyInvoice ||
                     ThisSubmissionLevel == PersonSubmissionLevelRecordType.NonRPOInvoice) && HasBeenSuperseded)
                    return SubmissionHighestLevelStatusType.Inactive;
                return SubmissionHighestLevelStatusType.Pending;
            }
        }

        public PlacementCalculatedStatus PlacementCalculatedStatus { get; set; }

        public int? AccessUserGroupId { get; set; }

        /// <summary>
        /// With no access group there is no restriction. Otherwise
        /// UserGroupHelper.UserInAccessGroup decides membership.
        /// </summary>
        public bool IsAccessGroupValid => !AccessUserGroupId.HasValue || UserGroupHelper.UserInAccessGroup(AccessUserGroupId, false);

        #endregion

        #region Methods

        /// <summary>
        /// Copies the job-related fields onto job, turning a null JobId or CompanyContactId into 0.
        /// The job argument must not be null. The method is virtual, so subclasses can copy more
        /// fields.
        /// </summary>
        public virtual void AssignJobProperties(IJob job)
        {
            job.Id = JobId.GetValueOrDefault();
            job.JobTitle = JobTitle;
            job.CompanyName = CompanyName;
            job.CompanyId = CompanyId;
            job.CompanyContactId = CompanyContactId.GetValueOrDefault();
            job.WorkType = WorkType;
        }

        /// <summary>
        /// Copies the person's id, name parts, status colour and image permission group onto
        /// person, which must not be null.
        /// </summary>
        public void AssignPersonProperties(IPerson person)
        {
            person.Id = PersonId;
            person.Title = PersonTitle;
            person.FirstName = PersonFirstName;
            person.MiddleName = PersonMiddleName;
            person.LastName = PersonLastName;
            person.StatusColour = PersonStatusColour;
            person.RecordImagePermissionGroup = RecordImagePermissionGroup;
        }

        /// <summary>
        /// Creates the list on first use and ignores a level that is already present, so adding the
        /// same level twice leaves a single entry.
        /// </summary>
        public void AddSubmissionLevel(PersonSubmissionLevelRecordType level)
        {
            if (AssociatedSubmissionLevels == null) AssociatedSubmissionLevels = new List<PersonSubmissionLevelRecordType>();

            if (AssociatedSubmissionLevels.Contains(level)) return;

            AssociatedSubmissionLevels.Add(level);
        }

        /// <summary>
        /// Does nothing when the list was never created or does not hold the level; otherwise it
        /// removes that level.
        /// </summary>
        public void RemoveSubmissionLevel(PersonSubmissionLevelRecordType level)
        {
            if (AssociatedSubmissionLevels == null || !AssociatedSubmissionLevels.Contains(level)) return;

            AssociatedSubmissionLevels.Remove(level);
        }

        /// <summary>
        /// A list that was never created reads as containing nothing.
        /// </summary>
        public bool ContainsSubmissionLevel(PersonSubmissionLevelRecordType level)
        {
            return AssociatedSubmissionLevels?.Contains(level) ?? false;
        }

        /// <summary>
        /// Ranks the levels from Draft, lowest at 0, to Interview, highest at 9. The comparisons
        /// above use these ranks, not the enum's own numeric values. Any other level throws
        /// ArgumentOutOfRangeException, which surfaces from whichever status getter asked for the
        /// rank.
        /// </summary>
        private static int GetSubmissionLevelValue(PersonSubmissionLevelRecordType level)
        {
            switch (level)
            {
                case PersonSubmissionLevelRecordType.Draft:
                    return 0;
                case PersonSubmissionLevelRecordType.ClientSummary:
                    return 1;
                case PersonSubmissionLevelRecordType.CurriculumVitae:
                    return 2;
                case PersonSubmissionLevelRecordType.RedactedCv:
                    return 3;
                case PersonSubmissionLevelRecordType.ApplicationForm:
                    return 4;
                case PersonSubmissionLevelRecordType.General:
                    return 5;
                case PersonSubmissionLevelRecordType.SynergyInvoice:
                    return 6;
                case PersonSubmissionLevelRecordType.NonRPOInvoice:
                    return 7;
                case PersonSubmissionLevelRecordType.HighLevelInterview:
                    return 8;
                case PersonSubmissionLevelRecordType.Interview:
                    return 9;
                default:
                    throw new ArgumentOutOfRangeException(nameof(level), level, null);
            }
        }

        #endregion

    }
}
