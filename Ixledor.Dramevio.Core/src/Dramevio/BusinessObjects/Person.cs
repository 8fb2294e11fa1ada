using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// A base class for all types of Persons.
    /// </summary>
    [DataContract]
    public class Person : BaseMainRecord, IPerson
    {
        #region Constructor

        /// <summary>
        /// Constructor for a record that starts with no gender selected; every other property keeps
        /// its type default.
        /// </summary>
        public Person()
        {
            // Redundant with the default of int?, but it states that a new person has no gender
            // list item until one is chosen.
            GenderListItemId = null;
        }

        #endregion

        #region PersonRecordCard properties

        /// <summary> Gets or sets the Title. </summary>
        /// <value> The Title is a single string variable. </value>
        [DataMember(Name = "Title")]
        public string Title { get; set; }

        /// <summary> Gets or sets the FirstName. </summary>
        /// <value> The FirstName is a single string variable. </value>
        [DataMember(Name = "FirstName")]
        public string FirstName { get; set; }

        /// <summary> Gets or sets the MiddleName. </summary>
        /// <value> The MiddleName is a single string variable. </value>
        [DataMember(Name = "MiddleName")]
        public string MiddleName { get; set; }

        /// <summary> Gets or sets the LastName. </summary>
        /// <value> The LastName is a single string variable. </value>
        [DataMember(Name = "LastName")]
        public string LastName { get; set; }

        /// <summary> Gets or sets a Short comment. </summary>
        /// <value> The Short comment is a single string variable. </value>
        [DataMember(Name = "ShortComment")]
        public string ShortComment { get; set; }

        /// <summary> Gets or sets the Short comment type. </summary>
        /// <value> The Short comment type is a single ShortCommentType variable. </value>
        [DataMember(Name = "ShortCommentType")]
        public ShortCommentType ShortCommentType { get; set; }

        /// <summary> Gets or sets the Preferred communication method. </summary>
        /// <value> The Preferred communication method is a single PreferredCommunicationMethodType variable. </value>
        [DataMember(Name = "PreferredCommunicationMethod")]
        public PreferredCommunicationMethodType PreferredCommunicationMethod { get; set; }

        /// <summary> Gets or sets the Last contacted date time. </summary>
        /// <value> The Last contacted date time is a single variable. </value>
        [DataMember(Name = "LastContactedDateTime")]
        public DateTime? LastContactedDateTime { get; set; }

        /// <summary> Gets or sets the Is student flag. </summary>
        /// <value> The Is student flag is a single bool variable. </value>
        [DataMember(Name = "IsStudent")]
        public bool IsStudent { get; set; }

        /// <summary> Gets or sets the Gender list item id. </summary>
        /// <value> The Gender list item id is a single int? variable. </value>
        [DataMember(Name = "GenderListItemId")]
        public int? GenderListItemId { get; set; }

        /// <summary> Gets or sets the Marital status type. </summary>
        /// <value> The Marital status type is a single MaritalStatusType? variable. </value>
        [DataMember(Name = "MaritalStatus")]
        public MaritalStatusType? MaritalStatus { get; set; }

        /// <summary>
        /// Decides whether the person counts as registered; see IsRegistered, which accepts
        /// Applicant or Both.
        /// </summary>
        [DataMember(Name = "RegistrationType")]
        public RegistrationType RegistrationType { get; set; }

        /// <summary> Gets or sets the Next call appointment id. </summary>
        /// <value> The Next call appointment id is a single int? variable. </value>
        [DataMember(Name = "NextCallAppointmentId")]
        public int? NextCallAppointmentId { get; set; }

        /// <summary> Gets or sets the Next call date. </summary>
        /// <value> The Next call date is a single DateTime? variable. </value>
        [DataMember(Name = "NextCallDate")]
        public DateTime? NextCallDate { get; set; }

        /// <summary> Gets or sets the Next call time. </summary>
        /// <value> The Next call time is a single TimeSpan? variable. </value>
        [DataMember(Name = "NextCallTime")]
        public TimeSpan? NextCallTime { get; set; }

        /// <summary>
        /// Combines the separate date and time parts of the next call. It is null whenever
        /// NextCallDate is null, even if NextCallTime is set.
        /// </summary>
        public DateTime? NextCallDateTime
        {
            // A missing time counts as midnight, so a date of 3 March with no time gives 3 March
            // 00:00.
            get { return NextCallDate?.Add(NextCallTime ?? new TimeSpan()); }
        }

        /// <summary> Gets or sets the National insurance number. </summary>
        /// <value> The National insurance number is a single string variable. </value>
        [DataMember(Name = "NationalInsuranceNumber")]
        public string NationalInsuranceNumber { get; set; }

        /// <summary> Gets or sets the National insurance code letter. </summary>
        /// <value> The National insurance code letter is a single string variable. </value>
        [DataMember(Name = "NationalInsuranceCodeLetter")]
        public string NationalInsuranceCodeLetter { get; set; }

        /// <summary> Gets or sets the Passport number. </summary>
        /// <value> The Passport number is a single string variable. </value>
        [DataMember(Name = "PassportNumber")]
        public string PassportNumber { get; set; }

        /// <summary> Gets or sets the Tax code. </summary>
        /// <value> The Tax code is a single string variable. </value>
        [DataMember(Name = "TaxCode")]
        public string TaxCode { get; set; }

        /// <summary> Gets or sets the Membership number. </summary>
        /// <value> The Membership number is a single string variable. </value>
        [DataMember(Name = "MembershipNumber")]
        public string MembershipNumber { get; set; }

        /// <summary> Gets or sets the Is cleared to work flag. </summary>
        /// <value> The Is cleared to work flag is a single bool variable. </value>
        [DataMember(Name = "IsClearedToWork")]
        public bool IsClearedToWork { get; set; }

        /// <summary> Gets or sets the Known as. </summary>
        /// <value> The Known as is a single string variable. </value>
        [DataMember(Name = "KnownAs")]
        public string KnownAs { get; set; }

        /// <summary> Gets or sets the Inactive start date. </summary>
        /// <value> The Inactive start date is a single DateTime? variable. </value>
        [DataMember(Name = "InactiveStartDate")]
        public DateTime? InactiveStartDate { get; set; }

        /// <summary> Gets or sets the Inactive end date. </summary>
        /// <value> The Inactive end date is a single DateTime? variable. </value>
        [DataMember(Name = "InactiveEndDate")]
        public DateTime? InactiveEndDate { get; set; }

        /// <summary> Gets or sets the Is portal user flag. </summary>
        /// <value> The Is portal user flag is a single bool variable. </value>
        [DataMember(Name = "IsPortalUser")]
        public bool IsPortalUser { get; set; }

        /// <summary> Gets or sets the Primary nationality. </summary>
        /// <value> The Primary nationality is a single string variable. </value>
        [DataMember(Name = "PrimaryNationality")]
        public string PrimaryNationality { get; set; }

        /// <summary> Gets or sets the Secondary nationality. </summary>
        /// <value> The Secondary nationality is a single string variable. </value>
        [DataMember(Name = "SecondaryNationality")]
        public string SecondaryNationality { get; set; }

        /// <summary> Gets or sets the Currency id. </summary>
        /// <value> The Currency id is a single int? variable. </value>
        [DataMember(Name = "CurrencyId")]
        public int? CurrencyId { get; set; }

        /// <summary> Gets or sets the Contract rate required. </summary>
        /// <value> The Contract rate required is a single decimal? variable. </value>
        [DataMember(Name = "ContractRateRequired")]
        public decimal? ContractRateRequired { get; set; }

        /// <summary>
        /// Interval that ContractRateRequired is quoted against, so a rate is only meaningful
        /// together with this value.
        /// </summary>
        [DataMember(Name = "ContractRateInterval")]
        public ChargePaymentInterval? ContractRateInterval { get; set; }

        /// <summary> Gets or sets the Permanent salary required. </summary>
        /// <value> The Permanent salary required is a single decimal? variable. </value>
        [DataMember(Name = "PermanentSalaryRequired")]
        public decimal? PermanentSalaryRequired { get; set; }

        /// <summary> Gets or sets the Job title required. </summary>
        /// <value> The Job title required is a single string variable. </value>
        [DataMember(Name = "JobTitleRequired")]
        public string JobTitleRequired { get; set; }

        /// <summary> Gets or sets the Next available date. </summary>
        /// <value> The NextAvailableDate is a single DateTime? variable. </value>
        [DataMember(Name = "NextAvailableDate")]
        public DateTime? NextAvailableDate { get; set; }

        /// <summary> Gets or sets the Notice period. </summary>
        /// <value> The Notice period is a single int variable. </value>
        [DataMember(Name = "NoticePeriod")]
        public int NoticePeriod { get; set; }

        /// <summary> Gets or sets the Notice interval. </summary>
        /// <value> The Notice interval is a single NoticeType variable. </value>
        [DataMember(Name = "NoticeInterval")]
        public NoticeType NoticeInterval { get; set; }

        /// <summary> Gets or sets the Availability type. </summary>
        /// <value> The Availability type is a single AvailabilityType variable. </value>
        [DataMember(Name = "AvailabilityType")]
        public AvailabilityType AvailabilityType { get; set; }

        /// <summary> Gets or sets the Last immediate available date. </summary>
        /// <value> The Last immediate available date is a single DateTime? variable. </value>
        [DataMember(Name = "LastImmediateAvailableDate")]
        public DateTime? LastImmediateAvailableDate { get; set; }

        /// <summary> Gets or sets the Is compliant flag. </summary>
        /// <value> The Is compliant flag is a single bool variable. </value>
        [DataMember(Name = "IsCompliant")]
        public bool IsCompliant { get; set; }

        /// <summary> Gets or sets the Warning text. </summary>
        /// <value> The Warning text is a single string variable. </value>
        [DataMember(Name = "WarningText")]
        public string WarningText { get; set; }

        /// <summary> Gets or sets the Permanent work required flag. </summary>
        /// <value> The Permanent work required flag is a single bool variable. </value>
        [DataMember(Name = "PermanentWorkRequired")]
        public bool PermanentWorkRequired { get; set; }

        /// <summary> Gets or sets the Contract work required flag. </summary>
        /// <value> The Contract work required flag is a single bool variable. </value>
        [DataMember(Name = "ContractWorkRequired")]
        public bool ContractWorkRequired { get; set; }

        /// <summary> Gets or sets the Temporary work required flag. </summary>
        /// <value> The Temporary work required flag is a single bool variable. </value>
        [DataMember(Name = "TemporaryWorkRequired")]
        public bool TemporaryWorkRequired { get; set; }

        /// <summary> Gets or sets the Will relocate flag. </summary>
        /// <value> The Will relocate flag is a single bool variable. </value>
        [DataMember(Name = "WillRelocate")]
        public bool WillRelocate { get; set; }

        /// <summary> Gets or sets the Is cv scanned flag. </summary>
        /// <value> The Is cv scanned flag is a single bool variable. </value>
        [DataMember(Name = "IsCvScanned")]
        public bool IsCvScanned { get; set; }

        /// <summary> Gets or sets the Job alert interval. </summary>
        /// <value> The Job alert interval is a single IntervalType? variable. </value>
        [DataMember(Name = "JobAlertInterval")]
        public IntervalType? JobAlertInterval { get; set; }

        /// <summary> Gets or sets the Is job alert sent by email flag. </summary>
        /// <value> The Is job alert sent by email flag is a single bool variable. </value>
        [DataMember(Name = "IsJobAlertSentByEmail")]
        public bool IsJobAlertSentByEmail { get; set; }

        /// <summary> Gets or sets the Is job alert sent by sms flag. </summary>
        /// <value> The Is job alert sent by sms flag is a single bool variable. </value>
        [DataMember(Name = "IsJobAlertSentBySms")]
        public bool IsJobAlertSentBySms { get; set; }

        /// <summary>
        /// Non-nullable capacity of the person, unlike PlacementWorkCapacity, which is nullable and
        /// is not serialized.
        /// </summary>
        [DataMember(Name = "WorkCapacity")]
        public WorkCapacity WorkCapacity { get; set; }

        /// <summary> Gets or sets the Primary qualified date. </summary>
        /// <value> The Primary qualified date is a single DateTime? variable. </value>
        [DataMember(Name = "PrimaryQualifiedDate")]
        public DateTime? PrimaryQualifiedDate { get; set; }

        /// <summary> Gets or sets the Birth day. </summary>
        /// <value> The Birth day is a single byte? variable. </value>
        [DataMember(Name = "BirthDay")]
        public byte? BirthDay { get; set; }

        /// <summary> Gets or sets the Birth month. </summary>
        /// <value> The Birth month is a single byte? variable. </value>
        [DataMember(Name = "BirthMonth")]
        public byte? BirthMonth { get; set; }

        /// <summary> Gets or sets the Birth year. </summary>
        /// <value> The Birth year is a single short? variable. </value>
        [DataMember(Name = "BirthYear")]
        public short? BirthYear { get; set; }

        /// <summary> Gets or sets the Career Level List item id. </summary>
        /// <value> The Career level list item id is a single int? variable. </value>
        [DataMember(Name = "CareerLevelListItemId")]
        public int? CareerLevelListItemId { get; set; }

        /// <summary>
        /// True only for a positive rate. A null rate compares as false under lifted comparison, so
        /// null, zero and negative all give false.
        /// </summary>
        public bool HasContractDesiredRate
        {
            get { return ContractRateRequired > 0; }
        }

        /// <summary>
        /// Depends only on LastContactedDateTime; LastEmailDateTime is not considered.
        /// </summary>
        public bool HasNoContactRecorded
        {
            get { return !LastContactedDateTime.HasValue; }
        }

        /// <summary>
        /// Checks only NextCallDate; a time with no date still counts as having no next call.
        /// </summary>
        public bool HasNoNextCallDateTime
        {
            get { return !NextCallDate.HasValue; }
        }

        /// <summary> Get or set the Recruitment Exclusion Status </summary>
        /// <value> The RecruitmentExclusionStatus is a RecruitmentExclusionStatus Enum </value>
        [DataMember(Name = "RecruitmentExclusionStatus")]
        public RecruitmentExclusionStatus RecruitmentExclusionStatus { get; set; }

        /// <summary>Gets or sets the inactive status notes
        /// <value> The Inactive status notes is a single String variable. </value>
        /// </summary>
        [DataMember(Name = "InactiveStatusNotes")]
        public string InactiveStatusNotes { get; set; }

        /// <summary>
        /// The Placement properties describe the person's current placement. Only some of them
        /// carry DataMember, so the rest are lost when the object is serialized.
        /// </summary>
        [DataMember(Name = "PlacementWorkType")]
        public WorkType? PlacementWorkType { get; set; }
        /// <summary>
        /// Has no DataMember, so it is not serialized and must be filled again after
        /// deserialization.
        /// </summary>
        public WorkCapacity? PlacementWorkCapacity { get; set; }

        /// <summary>
        /// Company of the current placement. It is separate from LinkedCompanyId, which is a
        /// different link.
        /// </summary>
        [DataMember(Name = "PlacementCompanyId")]
        public int? PlacementCompanyId { get; set; }

        /// <summary>
        /// Display name that goes with PlacementCompanyId; nothing here keeps the two in sync.
        /// </summary>
        [DataMember(Name = "PlacementCompanyName")]
        public string PlacementCompanyName { get; set; }

        /// <summary>
        /// Display text only; there is no matching id for it here.
        /// </summary>
        [DataMember(Name = "PlacementJobFunctionName")]
        public string PlacementJobFunctionName { get; set; }

        /// <summary>
        /// Drives IsPastEmployer. A null value means the placement is never treated as past.
        /// </summary>
        [DataMember(Name = "PlacementEndDate")]
        public DateTime? PlacementEndDate { get; set; }

        /// <summary>
        /// Drives IsFutureEmployer. A null value means the placement is never treated as future.
        /// </summary>
        [DataMember(Name = "PlacementStartDate")]
        public DateTime? PlacementStartDate { get; set; }

        /// <summary>
        /// True for Applicant or Both; every other RegistrationType value counts as not registered.
        /// </summary>
        public bool IsRegistered
        {
            // If a new RegistrationType value should also count as registered, it must be added
            // here.
            get { return RegistrationType == RegistrationType.Applicant || RegistrationType == RegistrationType.Both; }
        }

        /// <summary> Gets or sets the Last email date time. </summary>
        /// <value> The Last email date time is a single variable. </value>
        [DataMember(Name = "LastEmailDateTime")]
        public DateTime? LastEmailDateTime { get; set; }

        /// <summary> Gets or sets a value indicating whether this instance is agency applicant. </summary>
        /// <value> <c>true</c> if this instance is agency applicant; otherwise, <c>false</c>. </value>
        [DataMember(Name = "IsAgencyApplicant")]
        public bool IsAgencyApplicant { get; set; }

        /// <summary> Gets or sets a value indicating whether this instance is company contact. </summary>
        /// <value> <c>true</c> if this instance is company contact; otherwise, <c>false</c>. </value>
        [DataMember(Name = "IsCompanyContact")]
        public bool IsCompanyContact { get; set; }

        /// <summary> Gets or sets a value indicating whether this instance is user. </summary>
        /// <value> <c>true</c> if this instance is user; otherwise, <c>false</c>. </value>
        [DataMember(Name = "IsUser")]
        public bool IsUser { get; set; }

        /// <summary> Gets or sets the primary nationality id. </summary>
        /// <value> The primary nationality id. </value>
        [DataMember(Name = "PrimaryNationalityId")]
        public int? PrimaryNationalityId { get; set; }

        /// <summary> Gets or sets the secondary nationality id. </summary>
        /// <value> The secondary nationality id. </value>
        [DataMember(Name = "SecondaryNationalityId")]
        public int? SecondaryNationalityId { get; set; }

        /// <summary> Gets or sets the linked in URL. </summary>
        /// <value> The linked in URL. </value>
        [DataMember(Name = "LinkedInUrl")]
        public string LinkedInUrl { get; set; }

        /// <summary> Gets or sets the name of the career level. </summary>
        /// <value> The name of the career level. </value>
        [DataMember(Name = "CareerLevelName")]
        public string CareerLevelName { get; set; }

        /// <summary> Gets or sets the linked company id. </summary>
        /// <value> The linked company id. </value>
        [DataMember(Name = "LinkedCompanyId")]
        public int? LinkedCompanyId { get; set; }

        /// <summary> Gets or sets the name of the linked company. </summary>
        /// <value> The name of the linked company. </value>
        [DataMember(Name = "LinkedCompanyName")]
        public string LinkedCompanyName { get; set; }

        /// <summary> Gets or sets the linked company contact id. </summary>
        /// <value> The linked company contact id. </value>
        [DataMember(Name = "LinkedCompanyContactId")]
        public int? LinkedCompanyContactId { get; set; }

        /// <summary> Gets or sets the name of the linked job. </summary>
        /// <value> The name of the linked job. </value>
        [DataMember(Name = "LinkedJobTitle")]
        public string LinkedJobTitle { get; set; }

        /// <summary>
        /// Not serialized and never created here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<ICompanyContact> Contacts { get; set; }

        /// <summary>
        /// None of these placement payment properties are serialized, so they are lost across a
        /// serialization round trip.
        /// </summary>
        public ChargePaymentInterval? PlacementPaymentInterval { get; set; }
        public int? PlacementPaymentCurrencyId { get; set; }
        public decimal? PlacementCurrentPayment { get; set; }
        public string PlacementPaymentCurrency { get; set; }

        /// <summary>
        /// Display text for GenderListItemId. It is not serialized and not kept in step with the
        /// id.
        /// </summary>
        public string GenderName { get; set; }

        /// <summary>
        /// A null PlacementId compares as false, so only an id above zero counts as a current
        /// placement.
        /// </summary>
        public bool HasCurrentPlacement => PlacementId > 0;

        /// <summary>
        /// Returns 0 both for an unknown birth date and for an impossible one, so callers cannot
        /// tell those cases apart from a real age of zero.
        /// </summary>
        public int Age
        {
            get
            {
                // All three parts must be present. A partial date, such as year only, gives 0.
                if (BirthYear != null && BirthMonth != null && BirthDay != null)
                {
                    try
                    {
                        // The DateTime constructor throws for out-of-range parts, for example day
                        // 31 of month 2, or year 0.
                        return new DateTime(BirthYear.Value, BirthMonth.Value, BirthDay.Value).CalculateAge();
                    }
                    catch
                    {
                        // Any invalid date combination gives 0 rather than an exception, so
                        // reading the property never fails.
                        return 0;
                    }
                }

                // Reached when any birth part is missing.
                return 0;
            }
        }

        /// <summary>
        /// Unlike Age, this also rejects years up to and including 1900, and it returns null
        /// instead of 0.
        /// </summary>
        public DateTime? DateOfBirth
        {
            get
            {
                try
                {
                    // Lifted comparisons are false when a part is null, so any missing part
                    // returns null. The range checks reject obviously bad values before the
                    // constructor runs.
                    if (BirthDay > 0 && BirthDay < 32 && BirthMonth > 0 && BirthMonth < 13 && BirthYear > 1900)
                    {
                        // Can still throw for combinations such as day 30 of month 2; the catch
                        // turns that into null.
                        return new DateTime(BirthYear.Value, BirthMonth.Value, BirthDay.Value);
                    }
                }
                catch (Exception)
                {
                }

                // Null means the birth date is unknown or invalid.
                return null;
            }
        }


        /// <summary>
        /// Formatting, including how partial dates are handled, is left to DateTimeHelper.
        /// </summary>
        public string DateOfBirthAsString
        {
            get
            {
                // The two flags are passed unchanged to the helper; their meaning is defined
                // there.
                return DateTimeHelper.FormatDateOfBirth(BirthDay, BirthMonth, BirthYear, true, false);
            }
        }

        /// <summary>
        /// First and last name only, with no title or middle name; the same as FirstAndLastName.
        /// </summary>
        public string Name
        {
            get { return PersonNameHelper.FullName(FirstName, LastName); }
        }

        /// <summary>
        /// Not serialized, like PlacementId, so it has to be set again after deserialization.
        /// </summary>
        public string PlacementJobTitle { get; set; }

        /// <summary>
        /// Not serialized, so HasCurrentPlacement becomes false after a serialization round trip
        /// unless this is set again.
        /// </summary>
        public int? PlacementId { get; set; }

        /// <summary>
        /// Identical to FullName; both include the title and middle name.
        /// </summary>
        public string CompleteName => PersonNameHelper.FullName(Title, FirstName, MiddleName, LastName);
        public string FullName => PersonNameHelper.FullName(Title, FirstName, MiddleName, LastName);
        public string FirstAndLastName => PersonNameHelper.FullName(FirstName, LastName);
        /// <summary>
        /// Passing null for the title leaves it out while keeping the middle name.
        /// </summary>
        public string FirstMiddleLastName => PersonNameHelper.FullName(null, FirstName, MiddleName, LastName);
        public string InitialLastName => PersonNameHelper.InitialLastName(FirstName, LastName);


        /// <summary>
        /// Falls back to KnownAs alone when there is no name, which can be null or empty if both
        /// are missing.
        /// </summary>
        public string NameWithKnownAs
        {
            get
            {
                // For example, name "Ann Lee" with known-as "Annie" gives "Ann Lee (Annie)".
                if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(KnownAs))
                    return $"{Name} ({KnownAs})";
                else if (!string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(KnownAs))
                    return Name;
                else
                    return KnownAs;
            }
        }

        /// <summary>
        /// Same rules as NameWithKnownAs, but built on the name with the middle name included and
        /// no title.
        /// </summary>
        public string FirstMiddleLastNameWithKnownAs
        {
            get
            {
                if (!string.IsNullOrEmpty(FirstMiddleLastName) && !string.IsNullOrEmpty(KnownAs))
                    return $"{FirstMiddleLastName} ({KnownAs})";
                else if (!string.IsNullOrEmpty(FirstMiddleLastName) && string.IsNullOrEmpty(KnownAs))
                    return FirstMiddleLastName;
                else
                    return KnownAs;
            }
        }

        /// <summary>
        /// Not serialized; it holds a row count that is set from outside.
        /// </summary>
        public int TotalRows { get; set; }

        public string Initials => PersonNameHelper.Initials(FirstName, LastName);

        /// <summary>
        /// True only when an end date exists and falls before today. An end date of today does not
        /// count as past.
        /// </summary>
        public bool IsPastEmployer
        {
            get
            {
                // The comparison uses the local date with no time part, so an end date carrying a
                // time on today's date is not counted as past.
                if (PlacementEndDate != null)
                    return (PlacementEndDate < DateTime.Today);
                return false;
            }
        }

        /// <summary>
        /// True only when the start date falls after today. A start date of today does not count as
        /// future.
        /// </summary>
        public bool IsFutureEmployer
        {
            get
            {
                // A start date later today with a time part counts as future, because the
                // comparison is against midnight.
                if (PlacementStartDate != null)
                    return (PlacementStartDate > DateTime.Today);
                return false;
            }
        }

        #endregion
    }
}
