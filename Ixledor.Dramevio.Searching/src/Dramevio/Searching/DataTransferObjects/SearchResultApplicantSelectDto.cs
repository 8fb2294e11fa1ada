using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
    /// <summary>
    /// Candidate row returned by global search. It carries display fields plus the members for
    /// rank, linked record (TableId/RecordId), distance and location, and row/paging, grouped below
    /// by the interface regions they satisfy. Most scalar fields are non-nullable, so a value the
    /// source leaves unset reads as 0, false or DateTime.MinValue rather than null. Only the
    /// nullable members can tell "absent" apart from a real zero. Callers testing for a missing
    /// value must check the member's type first.
    /// </summary>
    public class SearchResultApplicantSelectDto : CommonDataTransferObject, ISearchResultApplicantSelectDto
    {
        /// <summary>
        /// The constructor runs before any property is filled from a result row. A row that never
        /// sets IsMarketingAllowed therefore keeps the value given here.
        /// </summary>
        public SearchResultApplicantSelectDto()
        {
            // Marketing defaults to allowed. Without this line the bool would default to false,
            // and every candidate whose row omits the flag would read as opted out. Contact
            // results use the same default; other result types have no such flag.
            this.IsMarketingAllowed = true;
        }

        #region Public Properties
        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the known as.
        /// </summary>
        /// <value>The known as.</value>
        public string KnownAs { get; set; }

        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        public string MiddleName { get; set; }
    
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the gender list item id.
        /// </summary>
        public int? GenderListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the gender.
        /// </summary>
        public string GenderName { get; set; }

        /// <summary>
        /// Gets or sets the marital status.
        /// </summary>
        public byte MaritalStatus { get; set; }

        /// <summary>
        /// Gets or sets the registration type.
        /// </summary>
        /// <value>The registration type.</value>
        public byte RegistrationType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether compliant.
        /// </summary>
        public bool IsCompliant { get; set; }

        /// <summary>
        /// Gets or sets the birth day.
        /// </summary>
        public byte? BirthDay { get; set; }

        /// <summary>
        /// Gets or sets the birth month.
        /// </summary>
        public byte? BirthMonth { get; set; }

        /// <summary>
        /// Gets or sets the birth year.
        /// </summary>
        public short? BirthYear { get; set; }

        /// <summary>
        /// Gets or sets the next available date.
        /// </summary>
        public DateTime? NextAvailableDate { get; set; }

        /// <summary>
        /// Gets or sets the notice period.
        /// </summary>
        public int NoticePeriod { get; set; }

        /// <summary>
        /// Gets or sets the notice interval.
        /// </summary>
        public byte NoticeInterval { get; set; }

        /// <summary>
        /// Gets or sets the type of the availability.
        /// </summary>
        public byte AvailabilityType { get; set; }

        /// <summary>
        /// Gets or sets the profile.
        /// </summary>
        /// <value>The profile.</value>
        public string Profile { get; set; }

        /// <summary>
        /// Gets or sets the short comment.
        /// </summary>
        public string ShortComment { get; set; }

        /// <summary>
        /// Gets or sets the short comment type.
        /// </summary>
        public byte ShortCommentType { get; set; }

        /// <summary>
        /// Gets or sets the primary nationality id.
        /// </summary>
        public int? PrimaryNationalityId { get; set; }

        /// <summary>
        /// Gets or sets the primary nationality.
        /// </summary>
        public string PrimaryNationality { get; set; }

        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        public int? TypeListItemId { get; set; }

        /// <summary>
        /// Gets or sets the warning text.
        /// </summary>
        public string WarningText { get; set; }

        /// <summary>
        /// Gets or sets the status list item id.
        /// </summary>
        public int? StatusListItemId { get; set; }

        /// <summary>
        /// Gets or sets the preferred communication method.
        /// </summary>
        public byte? PreferredCommunicationMethod { get; set; }

        /// <summary>
        /// Gets or sets the last contacted date time.
        /// </summary>
        public DateTime? LastContactedDateTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether exclude email.
        /// </summary>
        public bool ExcludeEmail { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether exclude letter.
        /// </summary>
        public bool ExcludeLetter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether exclude sms.
        /// </summary>
        public bool ExcludeSms { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a terms and conditions email has been sent.
        /// </summary>
        public bool IsTermsAndConditionsSent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is cv scanned.
        /// </summary>
        public bool IsCvScanned { get; set; }

        /// <summary>
        /// Gets or sets the last cv received date time.
        /// </summary>
        public DateTime? LastCvReceivedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the last formatted cv date time.
        /// </summary>
        public DateTime? LastFormattedCvDateTime { get; set; }

        /// <summary>
        /// Gets or sets the default telephone.
        /// </summary>
        public string DefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the default telephone extension.
        /// </summary>
        public string DefaultTelephoneExtension { get; set; }

        /// <summary>
        /// Gets or sets the default mobile.
        /// </summary>
        public string DefaultMobile { get; set; }

        /// <summary>
        /// Gets or sets the default email.
        /// </summary>
        public string DefaultEmail { get; set; }

        /// <summary>
        /// Gets or sets the default url.
        /// </summary>
        public string DefaultUrl { get; set; }

        /// <summary>
        /// Gets or sets the inactive start date.
        /// </summary>
        public DateTime? InactiveStartDate { get; set; }

        /// <summary>
        /// Gets or sets the inactive end date.
        /// </summary>
        public DateTime? InactiveEndDate { get; set; }
        
        /// <summary>
        /// Gets or sets the recruitment exclusion status.
        /// </summary>
        public byte RecruitmentExclusionStatus { get; set; }

        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        public string PrimaryAddress { get; set; }

        /// <summary>
        /// Gets or sets the primary post code.
        /// </summary>
        public string PrimaryPostCode { get; set; }

        /// <summary>
        /// Gets or sets the linked company id.
        /// </summary>
        public int? LinkedCompanyId { get; set; }

        /// <summary>
        /// Gets or sets the linked company name.
        /// </summary>
        public string LinkedCompanyName { get; set; }

        /// <summary>
        /// Gets or sets the linked company contact id.
        /// </summary>
        public int? LinkedCompanyContactId { get; set; }

        /// <summary>
        /// Gets or sets the image date time.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }

        /// <summary>
        /// Gets or sets the image document file id.
        /// </summary>
        public int? ImageDocumentFileId { get; set; }

        /// <summary>
        /// Gets or sets the image document id.
        /// </summary>
        public int? ImageDocumentId { get; set; }

        /// <summary>
        /// Gets or sets the image record id.
        /// </summary>
        public int? ImageRecordId { get; set; }

        /// <summary>
        /// Gets or sets the image table id.
        /// </summary>
        public int? ImageTableId { get; set; }

        /// <summary>
        /// Gets or sets the image permission group id.
        /// </summary>
        public int? ImagePermissionGroupId { get; set; }
        #endregion

        #region Base Properties Implementation
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        /// <value>The rank.</value>
        public int Rank { get; set; }

        /// <summary>
        /// Gets or sets the search status.
        /// </summary>
        /// <value>The search status.</value>
        public byte SearchStatus { get; set; }
        #endregion

        #region ILinkSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        /// <value>The table id.</value>
        public int TableId { get; set; }

        /// <summary>
        /// Gets or sets the record id.
        /// </summary>
        /// <value>The record id.</value>
        public int RecordId { get; set; }
        #endregion

        #region IGeolocationSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the distance.
        /// </summary>
        /// <value>The distance.</value>
        public decimal? Distance { get; set; }

        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        /// <value>The latitude.</value>
        public decimal? Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        /// <value>The longitude.</value>
        public decimal? Longitude { get; set; }
        #endregion

        #region IThinSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets a value indicating whether is marketing allowed.
        /// </summary>
        public bool IsMarketingAllowed { get; set; }

        /// <summary>
        /// Gets or sets the row number.
        /// </summary>
        public int RowNumber { get; set; }

        /// <summary>
        /// Gets or sets the communication data.
        /// </summary>
        public string CommunicationData { get; set; }

        /// <summary>
        /// Gets or sets the status colour.
        /// </summary>
        public int? StatusColour { get; set; }

        /// <summary>
        /// Gets or sets the name of the status.
        /// </summary>
        public string StatusName { get; set; }
        #endregion

        #region IShortApplicantSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the preference permanent work required.
        /// </summary>
        public bool? PreferencePermanentWorkRequired { get; set; }

        /// <summary>
        /// Gets or sets the preference contract work required.
        /// </summary>
        public bool? PreferenceContractWorkRequired { get; set; }

        /// <summary>
        /// Gets or sets the preference temporary work required.
        /// </summary>
        public bool? PreferenceTemporaryWorkRequired { get; set; }

        /// <summary>
        /// Gets or sets the preference permanent salary required.
        /// </summary>
        public decimal? PreferencePermanentSalaryRequired { get; set; }

        /// <summary>
        /// Gets or sets the preference contract rate required.
        /// </summary>
        public decimal? PreferenceContractRateRequired { get; set; }

        /// <summary>
        /// Gets or sets the preference contract rate interval.
        /// </summary>
        public byte? PreferenceContractRateInterval { get; set; }

        /// <summary>
        /// Gets or sets the preference currency id.
        /// </summary>
        public int? PreferenceCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets the preference currency.
        /// </summary>
        public string PreferenceCurrency { get; set; }

        /// <summary>
        /// Gets or sets the preference currency code.
        /// </summary>
        public string PreferenceCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the preferred job title.
        /// </summary>
        public string PreferenceJobTitle { get; set; }

        /// <summary>
        /// Gets or sets the preferred job function.
        /// </summary>
        public string PreferenceJobFunctionName { get; set; }

        /// <summary>
        /// Gets or sets the preference public sector.
        /// </summary>
        public bool? PreferencePublicSector { get; set; }

        /// <summary>
        /// Gets or sets the preference private sector.
        /// </summary>
        public bool? PreferencePrivateSector { get; set; }

        /// <summary>
        /// Gets or sets the preference not for profit sector.
        /// </summary>
        public bool? PreferenceNotForProfitSector { get; set; }

        /// <summary>
        /// Gets or sets the preference part time.
        /// </summary>
        public bool? PreferencePartTime { get; set; }

        /// <summary>
        /// Gets or sets the preference full time.
        /// </summary>
        public bool? PreferenceFullTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance will relocate.
        /// </summary>
        public bool WillRelocate { get; set; }

        /// <summary>
        /// Gets or sets the placement id.
        /// </summary>
        public int? PlacementId { get; set; }

        /// <summary>
        /// Gets or sets the placement company name.
        /// </summary>
        public string PlacementCompanyName { get; set; }

        /// <summary>
        /// Gets or sets the placement job function name.
        /// </summary>
        public string PlacementJobFunctionName { get; set; }

        /// <summary>
        /// Gets or sets the type of the placement work.
        /// </summary>
        public byte? PlacementWorkType { get; set; }

        /// <summary>
        /// Gets or sets the placement job title.
        /// </summary>
        public string PlacementJobTitle { get; set; }

        /// <summary>
        /// Gets or sets the placement work capacity.
        /// </summary>
        public byte? PlacementWorkCapacity { get; set; }

        /// <summary>
        /// Gets or sets the placement business sector.
        /// </summary>
        public byte? PlacementBusinessSector { get; set; }

        /// <summary>
        /// Gets or sets the next call date.
        /// </summary>
        public DateTime? NextCallDate { get; set; }

        /// <summary>
        /// Gets or sets the next call time.
        /// </summary>
        public TimeSpan? NextCallTime { get; set; }

        /// <summary>
        /// Gets or sets the interview feedback rating.
        /// </summary>
        public decimal? InterviewFeedbackRating { get; set; }

        /// <summary>
        /// Gets or sets the placement feedback rating.
        /// </summary>
        public decimal? PlacementFeedbackRating { get; set; }

        /// <summary>
        /// Gets or sets the source name1.
        /// </summary>
        public string SourceName1 { get; set; }

        /// <summary>
        /// Gets or sets the source name2.
        /// </summary>
        public string SourceName2 { get; set; }

        /// <summary>
        /// Gets or sets the source table id.
        /// </summary>
        public int? SourceTableId { get; set; }

        /// <summary>
        /// Gets or sets the filtered count.
        /// </summary>
        public int FilteredCount { get; set; }

        /// <summary>
        /// Gets or sets the placement current payment.
        /// </summary>
        public decimal? PlacementCurrentPayment { get; set; }

        /// <summary>
        /// Gets or sets the placement payment currency id.
        /// </summary>
        public int? PlacementPaymentCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets the placement payment interval.
        /// </summary>
        public byte? PlacementPaymentInterval { get; set; }

        /// <summary>
        /// Gets or sets the placement payment currency.
        /// </summary>
        public string PlacementPaymentCurrency { get; set; }

        /// <summary>
        /// Gets or sets the placement payment currency code.
        /// </summary>
        public string PlacementPaymentCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the primary qualified date.
        /// </summary>
        public DateTime? PrimaryQualifiedDate { get; set; }

        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the access user group id.
        /// </summary>
        public int? AccessUserGroupId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance will work from home.
        /// </summary>
        public bool WillWorkFromHome { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance will work on site.
        /// </summary>
        public bool WillWorkOnSite { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance will work hybrid.
        /// </summary>
        public bool WillWorkHybrid { get; set; }
        #endregion
    }
}
