using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanySelectDto : ICompanyDto
    {
        string CompanySizeName { get; set; }
        /// <summary>
        /// Nullable so a missing size lookup stays distinct from a colour value of zero.
        /// </summary>
        int? CompanySizeColour { get; set; }
        /// <summary>
        /// Nullable because a company need not have a parent; null means no parent group rather
        /// than group zero.
        /// </summary>
        int? ParentAccessUserGroupId { get; set; }
        string CurrencyName { get; set; }
        string CurrencyDisplaySymbol { get; set; }
        bool IsTermsOfBusinessSent { get; set; }
        bool IsCreditChecked { get; set; }
        string ParentCompanyName { get; set; }
        string AccessUserGroupName { get; set; }
        string TypeName { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        int? PrimaryAddressId { get; set; }
        string PrimaryAddress { get; set; }
        string PrimaryPostCode { get; set; }
        string PrimaryLocation { get; set; }
        int? PrimaryGeoLocationId { get; set; }
        string DefaultTelephone { get; set; }
        string DefaultTelephoneExtension { get; set; }
        string DefaultEmail { get; set; }
        string DefaultMobile { get; set; }
        string DefaultUrl { get; set; }
        string LinkedInUrl { get; set; }
        int ContactCount { get; set; }
        DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// The image ids are all nullable and are null together when the company has no image row.
        /// </summary>
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        bool IsFavourite { get; set; }
        int ChildCount { get; set; }
        string IndustryName { get; set; }
        string BusinessTypeName { get; set; }
        DateTime? LastContactedDateTime { get; set; }
        /// <summary>
        /// Non-nullable, so a company with no assignees reads as zero rather than null.
        /// </summary>
        int AssigneeCount { get; set; }
        bool HasDepartments { get; set; }
        /// <summary>
        /// Nullable so that no terms percentage stays distinct from a zero percentage.
        /// </summary>
        decimal? TermsPercentage { get; set; }
        /// <summary>
        /// Terms status list item id
        /// </summary>
        int? TermsStatus { get; set; }
        /// <summary>
        /// Terms status
        /// </summary>
        string TermsStatusName { get; set; }
        /// <summary>
        /// Terms status colour
        /// </summary>
        int? TermsStatusColour { get; set; }
        /// <summary>
        /// Terms proposed date
        /// </summary>
        DateTime? TermsProposedDateTime { get; set; }
        /// <summary>
        /// Terms agreed date
        /// </summary>
        DateTime? TermsAgreedDateTime { get; set; }
        /// <summary>
        /// Notes on terms
        /// </summary>
        string TermsNotes { get; set; }
        /// <summary>
        /// Terms company currency
        /// </summary>
        int TermsCurrencyId { get; set; }
        /// <summary>
        /// Total rows present in the table
        /// </summary>
        int TotalRows { get; set; }
        /// <summary>
        /// CommunicationData, MarketingPreferenceData and RecruitsForData are kept as single
        /// strings, so their inner format is set by whatever produces and reads them, not by this
        /// class.
        /// </summary>
        string CommunicationData { get; set; }
        string MarketingPreferenceData { get; set; }
        string RecruitsForData { get; set; }
        /// <summary>
        /// Address details travel as one string, like the other data fields, and are not parsed
        /// here.
        /// </summary>
        string AddressData { get; set; }
        /// <summary>
        /// PlacementFee data
        /// </summary>
        string PlacementFeeData { get; set; }
        int LiveJobCount { get; set; }
        int JobCount { get; set; }
        int PlacementCount { get; set; }
        int LivePlacementCount { get; set; }
    }
}
