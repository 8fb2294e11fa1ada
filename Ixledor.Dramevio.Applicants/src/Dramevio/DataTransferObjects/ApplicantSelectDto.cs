/*
 * Holds one applicant in a larger shape than ApplicantDto: it inherits every ApplicantDto field
 * and its validation attributes, then adds columns for nationality, currency, linked company,
 * current placement, next call, record images, existence flags and a row total. Each added
 * property is a DataMember with no explicit name, so the property name is the serialized name, and
 * renaming one changes the wire shape. The class holds no logic of its own; callers set values and
 * read them back. It implements IMainRecordExistenceStatistics alongside IApplicantSelectDto.
 */
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using System;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    ///     Extension of Applicants Data Transfer Object including additional fields
    /// </summary>
    [DataContract()]
    public class ApplicantSelectDto : ApplicantDto, IApplicantSelectDto, IMainRecordExistenceStatistics
    {
        #region Public Properties

        /// <summary>
        /// Inherits ApplicantDto's Required and length rules, which still apply to this larger
        /// select shape.
        /// </summary>
        [DataMember()]
        public TimeSpan? NextCallTime { get; set; }

        /// <summary>
        /// Nullable, so an absent value reads as null rather than DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public DateTime? LastEmailDateTime { get; set; }

        /// <summary>
        /// Each Is flag is a plain bool, so a missing value reads as false.
        /// </summary>
        [DataMember()]
        public bool IsPreRegistered { get; set; }

        [DataMember()]
        public bool IsApplicant { get; set; }

        [DataMember()]
        public bool IsAgencyApplicant { get; set; }

        [DataMember()]
        public bool IsCompanyContact { get; set; }

        [DataMember()]
        public bool IsUser { get; set; }

        /// <summary>
        /// Nationalities are held only as strings, with no list id beside them, unlike career level
        /// further down, which has both an id and a name.
        /// </summary>
        [DataMember()]
        public string PrimaryNationality { get; set; }

        [DataMember()]
        public string SecondaryNationality { get; set; }

        /// <summary>
        /// Currency name, code, symbol and CurrencyId are separate fields, and nothing on this type
        /// keeps them consistent with one another.
        /// </summary>
        [DataMember()]
        public string Currency { get; set; }

        [DataMember()]
        public string CurrencyCode { get; set; }

        [DataMember()]
        public int? CurrencyId { get; set; }

        [DataMember()]
        public string CurrencySymbol { get; set; }

        [DataMember()]
        public DateTime? LastCvReceivedDateTime { get; set; }

        [DataMember()]
        public DateTime? LastFormattedCvDateTime { get; set; }

        /// <summary>
        /// The linked company fields are all nullable ints or strings, so a person with no linked
        /// company can leave every one of them unset.
        /// </summary>
        [DataMember()]
        public int? LinkedCompanyId { get; set; }

        [DataMember()]
        public int? LinkedCompanyContactId { get; set; }

        [DataMember()]
        public string LinkedCompanyName { get; set; }

        [DataMember()]
        public string LinkedJobTitle { get; set; }

        /// <summary>
        /// ContactData, MarketingPreferenceData, CommunicationData and AddressData are plain
        /// strings, and this type enforces no structure on their contents.
        /// </summary>
        [DataMember()]
        public string ContactData { get; set; }

        [DataMember()]
        public string MarketingPreferenceData { get; set; }

        /// <summary>
        /// HasOwners sits outside the region below, and HasRecordOwners is a separate flag further
        /// down; this type does not tie the two together.
        /// </summary>
        [DataMember()]
        public bool HasOwners { get; set; }

        #region Flags are kept on Modules

        /// <summary>
        /// Each Has flag defaults to false, so a false value cannot be told apart from a flag that
        /// was never filled.
        /// </summary>
        [DataMember()]
        public bool HasPlacements { get; set; }

        [DataMember()]
        public bool HasActivePlacements { get; set; }

        [DataMember()]
        public bool HasSubmissions { get; set; }

        [DataMember()]
        public bool HasInterviews { get; set; }

        [DataMember()]
        public bool HasPersonSubmissions { get; set; }

        [DataMember()]
        public bool HasSources { get; set; }

        [DataMember()]
        public bool HasReferences { get; set; }

        [DataMember()]
        public bool HasJobCvScans { get; set; }

        [DataMember()]
        public bool HasJobOffers { get; set; }

        #endregion

        /// <summary>
        /// Every placement field holds a single value, so only one placement fits on a row, and an
        /// applicant without a placement leaves them all null.
        /// </summary>
        [DataMember()]
        public int? PlacementCompanyId { get; set; }

        [DataMember()]
        public int? PlacementCompanyContactId { get; set; }

        [DataMember()]
        public string PlacementCompanyName { get; set; }

        [DataMember()]
        public string PlacementContactTitle { get; set; }

        [DataMember()]
        public string PlacementContactFirstName { get; set; }

        [DataMember()]
        public string PlacementContactMiddleName { get; set; }

        [DataMember()]
        public string PlacementContactLastName { get; set; }

        [DataMember()]
        public string PlacementJobTitle { get; set; }

        [DataMember()]
        public DateTime? PlacementStartDate { get; set; }

        [DataMember()]
        public DateTime? PlacementEndDate { get; set; }

        /// <summary>
        /// The byte? placement codes range from 0 to 255, with null for not set; their meanings are
        /// not defined on this type.
        /// </summary>
        [DataMember()]
        public byte? PlacementWorkType { get; set; }

        [DataMember()]
        public byte? PlacementWorkCapacity { get; set; }

        [DataMember()]
        public byte? PlacementRecordType { get; set; }

        [DataMember()]
        public int? PlacementId { get; set; }

        [DataMember()]
        public byte? PlacementPaymentInterval { get; set; }

        /// <summary>
        /// PlacementPaymentCurrencyId is separate from CurrencyId above, so the two can hold
        /// different currencies.
        /// </summary>
        [DataMember()]
        public int? PlacementPaymentCurrencyId { get; set; }

        /// <summary>
        /// Nullable decimal, so no payment stays apart from a payment of zero.
        /// </summary>
        [DataMember()]
        public decimal? PlacementCurrentPayment { get; set; }

        [DataMember()]
        public string PlacementPaymentCurrency { get; set; }

        [DataMember()]
        public string PlacementPaymentCurrencyCode { get; set; }

        [DataMember()]
        public int? PlacementJobFunctionListItemId { get; set; }

        [DataMember()]
        public string PlacementJobFunctionName { get; set; }

        /// <summary>
        /// NextCallDate is held apart from the TimeSpan? NextCallTime at the top, and either one
        /// can be null on its own.
        /// </summary>
        [DataMember()]
        public int? NextCallAppointmentId { get; set; }

        [DataMember()]
        public DateTime? NextCallDate { get; set; }

        /// <summary>
        /// A non-nullable count, so an unset value reads as 0.
        /// </summary>
        [DataMember()]
        public int OtherUrlCount { get; set; }

        [DataMember()]
        public string PlacementIndustryName { get; set; }

        [DataMember()]
        public byte? WorkCapacity { get; set; }

        [DataMember()]
        public string JobTitleRequired { get; set; }

        [DataMember()]
        public string CommunicationData { get; set; }

        [DataMember()]
        public int? CurrentJobOfferId { get; set; }

        [DataMember()]
        public string AddressData { get; set; }

        /// <summary>
        /// The three work-required bools are independent, so any combination can be set, including
        /// all three or none.
        /// </summary>
        [DataMember()]
        public bool PermanentWorkRequired { get; set; }

        [DataMember()]
        public bool ContractWorkRequired { get; set; }

        [DataMember()]
        public bool TemporaryWorkRequired { get; set; }

        [DataMember()]
        public bool HasTradeDetails { get; set; }

        [DataMember()]
        public int? SubmissionJobId { get; set; }

        [DataMember()]
        public int? SubmissionId { get; set; }

        [DataMember()]
        public int? InterviewJobId { get; set; }

        [DataMember()]
        public int? InterviewId { get; set; }

        [DataMember()]
        public int? JobOfferJobId { get; set; }

        [DataMember()]
        public int? JobOfferId { get; set; }

        /// <summary>
        /// These image fields repeat the ones on ApplicantInboxSelectDto and add
        /// ImagePermissionGroupId, because this class derives from ApplicantDto rather than from
        /// the inbox type.
        /// </summary>
        [DataMember()]
        public DateTime? ImageDateTime { get; set; }

        [DataMember()]
        public int? ImageDocumentFileId { get; set; }

        [DataMember()]
        public int? ImageDocumentId { get; set; }

        [DataMember()]
        public int? ImageRecordId { get; set; }

        [DataMember()]
        public int? ImageTableId { get; set; }

        [DataMember()]
        public int? ImagePermissionGroupId { get; set; }

        /// <summary>
        /// AssigneeCount is non-nullable like OtherUrlCount, so an unset count reads as 0.
        /// </summary>
        [DataMember()]
        public int AssigneeCount { get; set; }

        [DataMember()]
        public bool HasComments { get; set; }

        [DataMember()]
        public bool HasAttachments { get; set; }

        [DataMember()]
        public bool HasRecordGroups { get; set; }

        [DataMember()]
        public bool HasKeywords { get; set; }

        [DataMember()]
        public bool HasRecordOwners { get; set; }

        [DataMember()]
        public bool HasUserFields { get; set; }

        [DataMember()]
        public bool HasApplied { get; set; }

        [DataMember()]
        public bool HasShortlist { get; set; }

        /// <summary>
        /// The placement company image fields mirror the applicant's image fields above under a
        /// PlacementCompany prefix, and add a status list item id and a status colour.
        /// </summary>
        [DataMember()]
        public DateTime? PlacementCompanyImageDateTime { get; set; }

        [DataMember()]
        public int? PlacementCompanyImageDocumentFileId { get; set; }

        [DataMember()]
        public int? PlacementCompanyImageDocumentId { get; set; }

        [DataMember()]
        public int? PlacementCompanyImageRecordId { get; set; }

        [DataMember()]
        public int? PlacementCompanyImageTableId { get; set; }

        [DataMember()]
        public int? PlacementCompanyImagePermissionGroupId { get; set; }

        [DataMember()]
        public int? PlacementCompanyStatusListItemId { get; set; }

        [DataMember()]
        public int? PlacementCompanyStatusColour { get; set; }

        /// <summary>
        /// IsPlaced is a separate bool from PlacementId, so this type does not keep the two in
        /// step.
        /// </summary>
        [DataMember()]
        public bool IsPlaced { get; set; }

        /// <summary>
        /// Non-nullable int; an unset value reads as 0.
        /// </summary>
        [DataMember()]
        public int TotalRows { get; set; }

        [DataMember()]
        public byte? PlacementWorkArrangement { get; set; }

        /// <summary>
        /// Held as a plain string with no length or format rule on this type.
        /// </summary>
        [DataMember()]
        public string NationalInsuranceNumber { get; set; }

        /// <summary>
        /// CareerLevelListItemId and CareerLevelName are separate fields, and nothing here checks
        /// that they refer to the same item.
        /// </summary>
        [DataMember()]
        public int? CareerLevelListItemId { get; set; }

        [DataMember()]
        public string DefaultMobile { get; set; }

        [DataMember()]
        public string CareerLevelName { get; set; }

        [DataMember()]
        public string GenderName { get; set; }


        #endregion

        #region Constructor

        /// <summary>
        /// Chains to the ApplicantDto constructor and sets nothing, so each added member starts at
        /// its default: null for strings and nullables, false for bools and 0 for the counts.
        /// </summary>
        public ApplicantSelectDto() : base() { }

        #endregion
    }
}
