using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchResultApplicantSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        string FirstName { get; set; }
        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        string LastName { get; set; }
        /// <summary>
        /// Gets or sets the known as.
        /// </summary>
        /// <value>The known as.</value>
        string KnownAs { get; set; }
        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        string MiddleName { get; set; }
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        string Title { get; set; }
        /// <summary>
        /// Gets or sets the gender list item id.
        /// </summary>
        int? GenderListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the gender.
        /// </summary>
        string GenderName { get; set; }
        /// <summary>
        /// Gets or sets the marital status.
        /// </summary>
        byte MaritalStatus { get; set; }
        /// <summary>
        /// Gets or sets the placement job title.
        /// </summary>
        string PlacementJobTitle { get; set; }
        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        string TypeName { get; set; }
        /// <summary>
        /// Gets or sets the registration type.
        /// </summary>
        /// <value>The registration type.</value>
        byte RegistrationType { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether compliant.
        /// </summary>
        bool IsCompliant { get; set; }
        /// <summary>
        /// Gets or sets the birth day.
        /// </summary>
        byte? BirthDay { get; set; }
        /// <summary>
        /// Gets or sets the birth month.
        /// </summary>
        byte? BirthMonth { get; set; }
        /// <summary>
        /// Gets or sets the birth year.
        /// </summary>
        short? BirthYear { get; set; }
        /// <summary>
        /// Gets or sets the next available date.
        /// </summary>
        DateTime? NextAvailableDate { get; set; }
        /// <summary>
        /// Gets or sets the notice period.
        /// </summary>
        int NoticePeriod { get; set; }
        /// <summary>
        /// Gets or sets the notice interval.
        /// </summary>
        byte NoticeInterval { get; set; }
        /// <summary>
        /// Gets or sets the type of the availability.
        /// </summary>
        byte AvailabilityType { get; set; }
        /// <summary>
        /// Gets or sets the short comment.
        /// </summary>
        string ShortComment { get; set; }
        /// <summary>
        /// Gets or sets the short comment type.
        /// </summary>
        byte ShortCommentType { get; set; }
        /// <summary>
        /// Gets or sets the primary nationality id.
        /// </summary>
        int? PrimaryNationalityId { get; set; }
        /// <summary>
        /// Gets or sets the primary nationality.
        /// </summary>
        string PrimaryNationality { get; set; }
        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        int? TypeListItemId { get; set; }
        /// <summary>
        /// Gets or sets the status list item id.
        /// </summary>
        int? StatusListItemId { get; set; }
        /// <summary>
        /// Gets or sets the status colour.
        /// </summary>
        int? StatusColour { get; set; }
        /// <summary>
        /// Gets or sets the name of the status.
        /// </summary>
        string StatusName { get; set; }
        /// <summary>
        /// Gets or sets the preferred communication method.
        /// </summary>
        byte? PreferredCommunicationMethod { get; set; }
        /// <summary>
        /// Gets or sets the last contacted date time.
        /// </summary>
        DateTime? LastContactedDateTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether exclude email.
        /// </summary>
        bool ExcludeEmail { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether exclude letter.
        /// </summary>
        bool ExcludeLetter { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether exclude sms.
        /// </summary>
        bool ExcludeSms { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether a terms and conditions email has been sent.
        /// </summary>
        bool IsTermsAndConditionsSent { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is cv scanned.
        /// </summary>
        bool IsCvScanned { get; set; }
        /// <summary>
        /// Gets or sets the last cv received date time.
        /// </summary>
        DateTime? LastCvReceivedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the last formatted cv date time.
        /// </summary>
        DateTime? LastFormattedCvDateTime { get; set; }
        /// <summary>
        /// Gets or sets the default telephone.
        /// </summary>
        string DefaultTelephone { get; set; }
        /// <summary>
        /// Gets or sets the default telephone extension.
        /// </summary>
        string DefaultTelephoneExtension { get; set; }
        /// <summary>
        /// Gets or sets the default mobile.
        /// </summary>
        string DefaultMobile { get; set; }
        /// <summary>
        /// Gets or sets the default email.
        /// </summary>
        string DefaultEmail { get; set; }
        /// <summary>
        /// Gets or sets the default url.
        /// </summary>
        string DefaultUrl { get; set; }
        /// <summary>
        /// Gets or sets the inactive start date.
        /// </summary>
        DateTime? InactiveStartDate { get; set; }
        /// <summary>
        /// Gets or sets the inactive end date.
        /// </summary>
        DateTime? InactiveEndDate { get; set; }
        /// <summary>
        /// Gets or sets the recruitment exclusion status.
        /// </summary>
        byte RecruitmentExclusionStatus { get; set; }
        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        string PrimaryAddress { get; set; }
        /// <summary>
        /// Gets or sets the primary post code.
        /// </summary>
        string PrimaryPostCode { get; set; }
        /// <summary>
        /// Gets or sets the linked company id.
        /// </summary>
        int? LinkedCompanyId { get; set; }
        /// <summary>
        /// Gets or sets the linked company name.
        /// </summary>
        string LinkedCompanyName { get; set; }
        /// <summary>
        /// Gets or sets the linked company contact id.
        /// </summary>
        int? LinkedCompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets the image date time.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// Gets or sets the image document file id.
        /// </summary>
        int? ImageDocumentFileId { get; set; }
        /// <summary>
        /// Gets or sets the image document id.
        /// </summary>
        int? ImageDocumentId { get; set; }
        /// <summary>
        /// Gets or sets the image record id.
        /// </summary>
        int? ImageRecordId { get; set; }
        /// <summary>
        /// Gets or sets the image table id.
        /// </summary>
        int? ImageTableId { get; set; }
        /// <summary>
        /// Gets or sets the image permission group id.
        /// </summary>
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        /// <value>The rank.</value>
        int Rank { get; set; }
        /// <summary>
        /// Gets or sets the search status.
        /// </summary>
        /// <value>The search status.</value>
        byte SearchStatus { get; set; }
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        /// <value>The table id.</value>
        int TableId { get; set; }
        /// <summary>
        /// Gets or sets the record id.
        /// </summary>
        /// <value>The record id.</value>
        int RecordId { get; set; }
        /// <summary>
        /// Gets or sets the distance.
        /// </summary>
        /// <value>The distance.</value>
        decimal? Distance { get; set; }
        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        /// <value>The latitude.</value>
        decimal? Latitude { get; set; }
        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        /// <value>The longitude.</value>
        decimal? Longitude { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is marketing allowed.
        /// </summary>
        bool IsMarketingAllowed { get; set; }
        /// <summary>
        /// Gets or sets the preference permanent work required.
        /// </summary>
        bool? PreferencePermanentWorkRequired { get; set; }
        /// <summary>
        /// Gets or sets the preference contract work required.
        /// </summary>
        bool? PreferenceContractWorkRequired { get; set; }
        /// <summary>
        /// Gets or sets the preference temporary work required.
        /// </summary>
        bool? PreferenceTemporaryWorkRequired { get; set; }
        /// <summary>
        /// Gets or sets the preference permanent salary required.
        /// </summary>
        decimal? PreferencePermanentSalaryRequired { get; set; }
        /// <summary>
        /// Gets or sets the preference contract rate required.
        /// </summary>
        decimal? PreferenceContractRateRequired { get; set; }
        /// <summary>
        /// Gets or sets the preference contract rate interval.
        /// </summary>
        byte? PreferenceContractRateInterval { get; set; }
        /// <summary>
        /// Gets or sets the preference currency id.
        /// </summary>
        int? PreferenceCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the preference currency.
        /// </summary>
        string PreferenceCurrency { get; set; }
        /// <summary>
        /// Gets or sets the preference currency code.
        /// </summary>
        string PreferenceCurrencyCode { get; set; }
        /// <summary>
        /// Gets or sets the preferred job function.
        /// </summary>
        string PreferenceJobFunctionName { get; set; }
        /// <summary>
        /// Gets or sets the preferred job title.
        /// </summary>
        string PreferenceJobTitle { get; set; }
        /// <summary>
        /// Gets or sets the preference public sector.
        /// </summary>
        bool? PreferencePublicSector { get; set; }
        /// <summary>
        /// Gets or sets the preference private sector.
        /// </summary>
        bool? PreferencePrivateSector { get; set; }
        /// <summary>
        /// Gets or sets the preference not for profit sector.
        /// </summary>
        bool? PreferenceNotForProfitSector { get; set; }
        /// <summary>
        /// Gets or sets the preference part time.
        /// </summary>
        bool? PreferencePartTime { get; set; }
        /// <summary>
        /// Gets or sets the preference full time.
        /// </summary>
        bool? PreferenceFullTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance will relocate.
        /// </summary>
        bool WillRelocate { get; set; }
        /// <summary>
        /// Gets or sets the placement id.
        /// </summary>
        int? PlacementId { get; set; }
        /// <summary>
        /// Gets or sets the placement company name.
        /// </summary>
        string PlacementCompanyName { get; set; }
        /// <summary>
        /// Gets or sets the placement job function name.
        /// </summary>
        string PlacementJobFunctionName { get; set; }
        /// <summary>
        /// Gets or sets the type of the placement work.
        /// </summary>
        byte? PlacementWorkType { get; set; }
        /// <summary>
        /// Gets or sets the placement work capacity.
        /// </summary>
        byte? PlacementWorkCapacity { get; set; }
        /// <summary>
        /// Gets or sets the placement business sector.
        /// </summary>
        byte? PlacementBusinessSector { get; set; }
        /// <summary>
        /// Gets or sets the placement current payment.
        /// </summary>
        decimal? PlacementCurrentPayment { get; set; }
        /// <summary>
        /// Gets or sets the placement payment currency id.
        /// </summary>
        int? PlacementPaymentCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the placement payment interval.
        /// </summary>
        byte? PlacementPaymentInterval { get; set; }
        /// <summary>
        /// Gets or sets the placement payment currency.
        /// </summary>
        string PlacementPaymentCurrency { get; set; }
        /// <summary>
        /// Gets or sets the placement payment currency code.
        /// </summary>
        string PlacementPaymentCurrencyCode { get; set; }
        /// <summary>
        /// Gets or sets the next call date.
        /// </summary>
        DateTime? NextCallDate { get; set; }
        /// <summary>
        /// Gets or sets the next call time.
        /// </summary>
        TimeSpan? NextCallTime { get; set; }
        /// <summary>
        /// Gets or sets the interview feedback rating.
        /// </summary>
        decimal? InterviewFeedbackRating { get; set; }
        /// <summary>
        /// Gets or sets the placement feedback rating.
        /// </summary>
        decimal? PlacementFeedbackRating { get; set; }
        /// <summary>
        /// Gets or sets the source name1.
        /// </summary>
        string SourceName1 { get; set; }
        /// <summary>
        /// Gets or sets the source name2.
        /// </summary>
        string SourceName2 { get; set; }
        /// <summary>
        /// Gets or sets the source table id.
        /// </summary>
        int? SourceTableId { get; set; }
        /// <summary>
        /// Gets or sets the primary qualified date.
        /// </summary>
        DateTime? PrimaryQualifiedDate { get; set; }
        /// <summary>
        /// Gets or sets the row number.
        /// </summary>
        int RowNumber { get; set; }
        /// <summary>
        /// Gets or sets the filtered count.
        /// </summary>
        int FilteredCount { get; set; }
        /// <summary>
        /// Gets or sets the access user group id.
        /// </summary>
        int? AccessUserGroupId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance will work from home.
        /// </summary>
        bool WillWorkFromHome { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance will work hybrid.
        /// </summary>
        bool WillWorkHybrid { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance will work on site.
        /// </summary>
        bool WillWorkOnSite { get; set; }
        /// <summary>
        /// Gets or sets the communication data.
        /// </summary>
        string CommunicationData { get; set; }
}
}
