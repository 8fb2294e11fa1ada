using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IPerson : ICommonBusinessObject, IBaseMainRecord
    {
            string DefaultEmail { get; set; }
        string DefaultTelephone { get; set; }
        string DefaultUrl { get; set; }
        int AddressCount { get; set; }
        int? PrimaryAddressId { get; set; }
        string PrimaryAddress { get; set; }
        string PrimaryPostCode { get; set; }
        int? PrimaryGeoLocationId { get; set; }
        string PrimaryLocation { get; set; }
        /// <summary>
        /// Display text for GenderListItemId. It is not serialized and not kept in step with the
        /// id.
        /// </summary>
        string GenderName { get; set; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        bool IsFavourite { get; set; }
        string AccessUserGroupName { get; set; }
        string TypeName { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        string CategoryName { get; set; }
        int? CategoryColour { get; set; }
        decimal? PlacementCurrentPayment { get; set; }
        int? PlacementPaymentCurrencyId { get; set; }
        /// <summary>
        /// None of these placement payment properties are serialized, so they are lost across a
        /// serialization round trip.
        /// </summary>
        ChargePaymentInterval? PlacementPaymentInterval { get; set; }
        string PlacementPaymentCurrency { get; set; }
        /// <summary> Gets or sets the linked company contact id. </summary>
        /// <value> The linked company contact id. </value>
        int? LinkedCompanyContactId { get; set; }
        /// <summary> Gets or sets the linked company id. </summary>
        /// <value> The linked company id. </value>
        int? LinkedCompanyId { get; set; }
        /// <summary> Gets or sets the name of the linked company. </summary>
        /// <value> The name of the linked company. </value>
        string LinkedCompanyName { get; set; }
        /// <summary> Gets or sets the name of the linked job. </summary>
        /// <value> The name of the linked job. </value>
        string LinkedJobTitle { get; set; }
        /// <summary> Gets or sets the Career Level List item id. </summary>
        /// <value> The Career level list item id is a single int? variable. </value>
        int? CareerLevelListItemId { get; set; }
        /// <summary> Gets or sets the name of the career level. </summary>
        /// <value> The name of the career level. </value>
        string CareerLevelName { get; set; }
        /// <summary> Get or set the Recruitment Exclusion Status </summary>
        /// <value> The RecruitmentExclusionStatus is a RecruitmentExclusionStatus Enum </value>
        RecruitmentExclusionStatus RecruitmentExclusionStatus { get; set; }
        DateTime? ArchivedDate { get; set; }
        /// <summary>
        /// Not serialized and never created here, so it stays null until a caller assigns a list.
        /// </summary>
        List<ICompanyContact> Contacts { get; set; }
        List<IMarketingPreference> MarketingPreferences { get; set; }
        bool IsCommunicationsLoaded { get; set; }
        List<IAddressLink> Addresses { get; set; }
        int? AccessUserGroupId { get; set; }
        /// <summary> Gets or sets the Title. </summary>
        /// <value> The Title is a single string variable. </value>
        string Title { get; set; }
        /// <summary> Gets or sets the FirstName. </summary>
        /// <value> The FirstName is a single string variable. </value>
        string FirstName { get; set; }
        /// <summary> Gets or sets the MiddleName. </summary>
        /// <value> The MiddleName is a single string variable. </value>
        string MiddleName { get; set; }
        /// <summary> Gets or sets the LastName. </summary>
        /// <value> The LastName is a single string variable. </value>
        string LastName { get; set; }
        /// <summary> Gets or sets the Next available date. </summary>
        /// <value> The NextAvailableDate is a single DateTime? variable. </value>
        DateTime? NextAvailableDate { get; set; }
        /// <summary> Gets or sets the Notice period. </summary>
        /// <value> The Notice period is a single int variable. </value>
        int NoticePeriod { get; set; }
        /// <summary> Gets or sets the Notice interval. </summary>
        /// <value> The Notice interval is a single NoticeType variable. </value>
        NoticeType NoticeInterval { get; set; }
        /// <summary> Gets or sets the Availability type. </summary>
        /// <value> The Availability type is a single AvailabilityType variable. </value>
        AvailabilityType AvailabilityType { get; set; }
        string Profile { get; set; }
        string ProfileHtml { get; set; }
        /// <summary> Gets or sets a Short comment. </summary>
        /// <value> The Short comment is a single string variable. </value>
        string ShortComment { get; set; }
        /// <summary> Gets or sets the Short comment type. </summary>
        /// <value> The Short comment type is a single ShortCommentType variable. </value>
        ShortCommentType ShortCommentType { get; set; }
        /// <summary> Gets or sets the Last immediate available date. </summary>
        /// <value> The Last immediate available date is a single DateTime? variable. </value>
        DateTime? LastImmediateAvailableDate { get; set; }
        /// <summary> Gets or sets the primary nationality id. </summary>
        /// <value> The primary nationality id. </value>
        int? PrimaryNationalityId { get; set; }
        /// <summary> Gets or sets the secondary nationality id. </summary>
        /// <value> The secondary nationality id. </value>
        int? SecondaryNationalityId { get; set; }
        int? TypeListItemId { get; set; }
        /// <summary> Gets or sets the Warning text. </summary>
        /// <value> The Warning text is a single string variable. </value>
        string WarningText { get; set; }
        int? StatusListItemId { get; set; }
        /// <summary> Gets or sets the Preferred communication method. </summary>
        /// <value> The Preferred communication method is a single PreferredCommunicationMethodType variable. </value>
        PreferredCommunicationMethodType PreferredCommunicationMethod { get; set; }
        /// <summary> Gets or sets the Last contacted date time. </summary>
        /// <value> The Last contacted date time is a single variable. </value>
        DateTime? LastContactedDateTime { get; set; }
        /// <summary> Gets or sets the Gender list item id. </summary>
        /// <value> The Gender list item id is a single int? variable. </value>
        int? GenderListItemId { get; set; }
        /// <summary>
        /// Decides whether the person counts as registered; see IsRegistered, which accepts
        /// Applicant or Both.
        /// </summary>
        RegistrationType RegistrationType { get; set; }
        /// <summary> Gets or sets the Is cv scanned flag. </summary>
        /// <value> The Is cv scanned flag is a single bool variable. </value>
        bool IsCvScanned { get; set; }
        /// <summary> Gets or sets the Known as. </summary>
        /// <value> The Known as is a single string variable. </value>
        string KnownAs { get; set; }
        /// <summary> Gets or sets the Inactive start date. </summary>
        /// <value> The Inactive start date is a single DateTime? variable. </value>
        DateTime? InactiveStartDate { get; set; }
        /// <summary> Gets or sets the Inactive end date. </summary>
        /// <value> The Inactive end date is a single DateTime? variable. </value>
        DateTime? InactiveEndDate { get; set; }
        /// <summary> Gets or sets the Primary qualified date. </summary>
        /// <value> The Primary qualified date is a single DateTime? variable. </value>
        DateTime? PrimaryQualifiedDate { get; set; }
        /// <summary> Gets or sets the Birth day. </summary>
        /// <value> The Birth day is a single byte? variable. </value>
        byte? BirthDay { get; set; }
        /// <summary> Gets or sets the Birth month. </summary>
        /// <value> The Birth month is a single byte? variable. </value>
        byte? BirthMonth { get; set; }
        /// <summary> Gets or sets the Birth year. </summary>
        /// <value> The Birth year is a single short? variable. </value>
        short? BirthYear { get; set; }
        string JobTitle { get; set; }
        /// <summary>Gets or sets the inactive status notes
        /// <value> The Inactive status notes is a single String variable. </value>
        /// </summary>
        string InactiveStatusNotes { get; set; }
        /// <summary> Gets or sets the Primary nationality. </summary>
        /// <value> The Primary nationality is a single string variable. </value>
        string PrimaryNationality { get; set; }
        /// <summary> Gets or sets the Secondary nationality. </summary>
        /// <value> The Secondary nationality is a single string variable. </value>
        string SecondaryNationality { get; set; }
        /// <summary> Gets or sets the Is student flag. </summary>
        /// <value> The Is student flag is a single bool variable. </value>
        bool IsStudent { get; set; }
        /// <summary> Gets or sets the Marital status type. </summary>
        /// <value> The Marital status type is a single MaritalStatusType? variable. </value>
        MaritalStatusType? MaritalStatus { get; set; }
        /// <summary> Gets or sets the National insurance number. </summary>
        /// <value> The National insurance number is a single string variable. </value>
        string NationalInsuranceNumber { get; set; }
        /// <summary> Gets or sets the National insurance code letter. </summary>
        /// <value> The National insurance code letter is a single string variable. </value>
        string NationalInsuranceCodeLetter { get; set; }
        /// <summary> Gets or sets the Passport number. </summary>
        /// <value> The Passport number is a single string variable. </value>
        string PassportNumber { get; set; }
        /// <summary> Gets or sets the Tax code. </summary>
        /// <value> The Tax code is a single string variable. </value>
        string TaxCode { get; set; }
        /// <summary> Gets or sets the Membership number. </summary>
        /// <value> The Membership number is a single string variable. </value>
        string MembershipNumber { get; set; }
        /// <summary>
        /// First and last name only, with no title or middle name; the same as FirstAndLastName.
        /// </summary>
        string Name { get; }
        string FirstAndLastName { get; }
}
}
