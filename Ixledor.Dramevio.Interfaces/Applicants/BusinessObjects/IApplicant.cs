using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    public interface IApplicant : IPerson
    {
            DateTime? LastCvReceivedDateTime { get; set; }
        DateTime? LastFormattedCvDateTime { get; set; }
        string DefaultTelephoneExtension { get; set; }
        string DefaultMobile { get; set; }
        /// <summary>
        /// Company of the current placement. It is separate from LinkedCompanyId, which is a
        /// different link.
        /// </summary>
        int? PlacementCompanyId { get; set; }
        int? PlacementCompanyContactId { get; set; }
        /// <summary>
        /// Display name that goes with PlacementCompanyId; nothing here keeps the two in sync.
        /// </summary>
        string PlacementCompanyName { get; set; }
        string PlacementContactTitle { get; set; }
        string PlacementContactFirstName { get; set; }
        string PlacementContactMiddleName { get; set; }
        string PlacementContactLastName { get; set; }
        /// <summary>
        /// Not serialized, like PlacementId, so it has to be set again after deserialization.
        /// </summary>
        string PlacementJobTitle { get; set; }
        /// <summary>
        /// Drives IsFutureEmployer. A null value means the placement is never treated as future.
        /// </summary>
        DateTime? PlacementStartDate { get; set; }
        /// <summary>
        /// Drives IsPastEmployer. A null value means the placement is never treated as past.
        /// </summary>
        DateTime? PlacementEndDate { get; set; }
        /// <summary>
        /// The Placement properties describe the person's current placement. Only some of them
        /// carry DataMember, so the rest are lost when the object is serialized.
        /// </summary>
        WorkType? PlacementWorkType { get; set; }
        /// <summary>
        /// Has no DataMember, so it is not serialized and must be filled again after
        /// deserialization.
        /// </summary>
        WorkCapacity? PlacementWorkCapacity { get; set; }
        PlacementSource? PlacementRecordType { get; set; }
        /// <summary>
        /// Not serialized, so HasCurrentPlacement becomes false after a serialization round trip
        /// unless this is set again.
        /// </summary>
        int? PlacementId { get; set; }
        int? PlacementJobFunctionListItemId { get; set; }
        /// <summary>
        /// Display text only; there is no matching id for it here.
        /// </summary>
        string PlacementJobFunctionName { get; set; }
        WorkLocationArrangement? PlacementWorkArrangement { get; set; }
        bool HasOwners { get; set; }
        bool HasPlacements { get; set; }
        bool HasTradeDetails { get; set; }
        bool HasActivePlacements { get; set; }
        bool HasInterviews { get; set; }
        bool HasPersonSubmissions { get; set; }
        bool HasSources { get; set; }
        bool HasReferences { get; set; }
        bool HasJobCvScans { get; set; }
        bool HasJobOffers { get; set; }
        /// <summary> Gets or sets a value indicating whether this instance is agency applicant. </summary>
        /// <value> <c>true</c> if this instance is agency applicant; otherwise, <c>false</c>. </value>
        bool IsAgencyApplicant { get; set; }
        /// <summary> Gets or sets the Last email date time. </summary>
        /// <value> The Last email date time is a single variable. </value>
        DateTime? LastEmailDateTime { get; set; }
        /// <summary> Gets or sets the Next call date. </summary>
        /// <value> The Next call date is a single DateTime? variable. </value>
        DateTime? NextCallDate { get; set; }
        /// <summary> Gets or sets the Next call time. </summary>
        /// <value> The Next call time is a single TimeSpan? variable. </value>
        TimeSpan? NextCallTime { get; set; }
        /// <summary> Gets or sets the Next call appointment id. </summary>
        /// <value> The Next call appointment id is a single int? variable. </value>
        int? NextCallAppointmentId { get; set; }
        string Currency { get; set; }
        string CurrencySymbol { get; set; }
        int OtherUrlCount { get; set; }
        string PlacementIndustryName { get; set; }
        /// <summary>
        /// Non-nullable capacity of the person, unlike PlacementWorkCapacity, which is nullable and
        /// is not serialized.
        /// </summary>
        WorkCapacity WorkCapacity { get; set; }
        int AssigneeCount { get; set; }
        /// <summary> Gets or sets the Job title required. </summary>
        /// <value> The Job title required is a single string variable. </value>
        string JobTitleRequired { get; set; }
        int? CurrentJobOfferId { get; set; }
        /// <summary> Gets or sets the Permanent work required flag. </summary>
        /// <value> The Permanent work required flag is a single bool variable. </value>
        bool PermanentWorkRequired { get; set; }
        /// <summary> Gets or sets the Contract work required flag. </summary>
        /// <value> The Contract work required flag is a single bool variable. </value>
        bool ContractWorkRequired { get; set; }
        /// <summary> Gets or sets the Temporary work required flag. </summary>
        /// <value> The Temporary work required flag is a single bool variable. </value>
        bool TemporaryWorkRequired { get; set; }
        int? SubmissionJobId { get; set; }
        int? SubmissionId { get; set; }
        int? InterviewJobId { get; set; }
        int? InterviewId { get; set; }
        int? JobOfferJobId { get; set; }
        int? JobOfferId { get; set; }
        bool IsPlaced { get; set; }
        RecordImagePermissionGroup PlacementCompanyRecordImagePermissionGroup { get; set; }
        int? PlacementCompanyStatusListItemId { get; set; }
        int? PlacementCompanyStatusColour { get; set; }
        bool HasComments { get; set; }
        bool HasAttachments { get; set; }
        bool HasRecordGroups { get; set; }
        bool HasKeywords { get; set; }
        bool HasRecordOwners { get; set; }
        bool HasUserFields { get; set; }
        bool HasApplied { get; set; }
        bool HasShortlist { get; set; }
        bool HasSubmissions { get; set; }
        /// <summary>
        /// Not serialized; it holds a row count that is set from outside.
        /// </summary>
        int TotalRows { get; set; }
}
}
