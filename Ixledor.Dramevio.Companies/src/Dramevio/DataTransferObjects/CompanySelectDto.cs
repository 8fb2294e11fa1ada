namespace Ixledor.Dramevio.DataTransferObjects
{
    using Interfaces.Companies.DataTransferObjects;
    using System;

    /// <summary>
    /// Read-side shape of a company: the base company fields plus counts, lookup names, terms and
    /// image details as returned by a select, so most members are filled from query results rather
    /// than set by callers.
    /// </summary>
    public class CompanySelectDto : CompanyDto, ICompanySelectDto
    {
        #region Interface Implementations
        #region Table Information
        #region Base Table Information
        public string DefaultMobile { get; set; }

        public bool IsTermsOfBusinessSent { get; set; }

        public bool IsCreditChecked { get; set; }

        public string ParentCompanyName { get; set; }

        /// <summary>
        /// Nullable because a company need not have a parent; null means no parent group rather
        /// than group zero.
        /// </summary>
        public int? ParentAccessUserGroupId { get; set; }

        public string LinkedInUrl { get; set; }

        #endregion // Base Table Information

        public int ContactCount { get; set; }

        public int JobCount { get; set; }

        public int PlacementCount { get; set; }

        public int AppliedCount { get; set; }

        public int ShortlistCount { get; set; }

        public int CvSubmissionCount { get; set; }

        public int MarketedCvSubmissionCount { get; set; }

        public int PrePlacementCount { get; set; }

        public int JobOfferCount { get; set; }

        public int InterviewCount { get; set; }

        public string CompanySizeName { get; set; }

        /// <summary>
        /// Nullable so a missing size lookup stays distinct from a colour value of zero.
        /// </summary>
        public int? CompanySizeColour { get; set; }

        public int ChildCount { get; set; }

        public string IndustryName { get; set; }

        public string BusinessTypeName { get; set; }

        public DateTime? LastMarketedDateTime { get; set; }

        public DateTime? LastContactedDateTime { get; set; }

        public string CurrencyName { get; set; }

        public string CurrencyDisplaySymbol { get; set; }

        public int LiveJobCount { get; set; }

        public int LivePlacementCount { get; set; }

        /// <summary>
        /// Held as one string rather than a list; any parsing into ids is left to the consumer.
        /// </summary>
        public string JobFunctionIdList { get; set; }

        /// <summary>
        /// CommunicationData, MarketingPreferenceData and RecruitsForData are kept as single
        /// strings, so their inner format is set by whatever produces and reads them, not by this
        /// class.
        /// </summary>
        public string CommunicationData { get; set; }

        public string MarketingPreferenceData { get; set; }

        public bool HasDepartments { get; set; }

        public string RecruitsForData { get; set; }

        /// <summary>
        /// Nullable so that no terms percentage stays distinct from a zero percentage.
        /// </summary>
        public decimal? TermsPercentage { get; set; }
        #endregion // Table Information

        #region Image Information
        // Image data
        public DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// The image ids are all nullable and are null together when the company has no image row.
        /// </summary>
        public int? ImageDocumentFileId { get; set; }
        public int? ImageDocumentId { get; set; }
        public int? ImageRecordId { get; set; }
        public int? ImageTableId { get; set; }
        public int? ImagePermissionGroupId { get; set; }
        #endregion // Image Information

        #region Detailed Data

        /// <summary>
        /// Address details travel as one string, like the other data fields, and are not parsed
        /// here.
        /// </summary>
        public string AddressData { get; set; }
        #endregion // Detailed Data

        #region Terms Data

        /// <summary>
        /// Terms status list item id
        /// </summary>
        public int? TermsStatus { get; set; }

        /// <summary>
        /// Terms status
        /// </summary>
        public string TermsStatusName { get; set; }

        /// <summary>
        /// Terms status colour
        /// </summary>
        public int? TermsStatusColour { get; set; }

        /// <summary>
        /// Terms proposed date
        /// </summary>
        public DateTime? TermsProposedDateTime { get; set; }

        /// <summary>
        /// Terms agreed date
        /// </summary>
        public DateTime? TermsAgreedDateTime { get; set; }

        /// <summary>
        /// Notes on terms
        /// </summary>
        public string TermsNotes { get; set; }

        /// <summary>
        /// Terms company currency
        /// </summary>
        public int TermsCurrencyId { get; set; }

        /// <summary>
        /// PlacementFee data
        /// </summary>
        public string PlacementFeeData { get; set; }

        /// <summary>
        /// Total rows present in the table
        /// </summary>
        public int TotalRows { get; set; }

        /// <summary>
        /// Non-nullable, so a company with no assignees reads as zero rather than null.
        /// </summary>
        public int AssigneeCount { get; set; }

        /// <summary>
        /// Flags whether the Comment Keyword is linked to this Selected record
        /// </summary>
        public bool HasComments { get; set; }

        /// <summary>
        /// Flags whether the Attachment Keyword is linked to this Selected record
        /// </summary>
        public bool HasAttachments { get; set; }

        /// <summary>
        /// Flags whether Record Groups are linked to this Selected record
        /// </summary>
        public bool HasRecordGroups { get; set; }

        /// <summary>
        /// Flags whether Record Keywords are linked to this Selected record
        /// </summary>
        public bool HasKeywords { get; set; }

        /// <summary>
        /// Flags whether Record Owners are linked to this Selected record
        /// </summary>
        public bool HasRecordOwners { get; set; }

        /// <summary>
        /// Flags whether User Fields are added to this Selected record
        /// </summary>
        public bool HasUserFields { get; set; }

        /// <summary>
        /// Flags whether Jobs to which this has been applied then this is TRUE
        /// </summary>
        public bool HasApplied { get; set; }

        /// <summary>
        /// Flags whether LongListShortlist Items exist in company
        /// </summary>
        public bool HasShortlist { get; set; }

        /// <summary>
        /// Flags whether CandidateSubmission Items exist in company
        /// </summary>
        public bool HasSubmissions { get; set; }

        /// <summary>
        /// Flags whether Interview Items exist in company
        /// </summary>
        public bool HasInterviews { get; set; }

        /// <summary>
        /// Flags whether JobOffer Items exist in company
        /// </summary>
        public bool HasJobOffers { get; set; }

        /// <summary>
        /// Flags whether CompanyPlacement Items exist in company
        /// </summary>
        public bool HasPlacements { get; set; }
        #endregion // Terms Data
        #endregion // Interface Implementations
        #region Public
        #region Constructors
        /// <summary>
        /// Parameterless constructor so rows can be materialised into new instances before their
        /// properties are set.
        /// </summary>
        public CompanySelectDto()
        {
        }
        #endregion // Constructors
        #endregion // Public
    }
}
