/*
 * Extends PersonDto with the values shown when one person is selected: next call and last email,
 * image columns, role flags, nationalities, one address and location, a linked company contact,
 * several data strings, an assignee count, current placement pay and career level names. It holds
 * data only and adds no behaviour to PersonDto.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class PersonSelectDto : PersonDto, IPersonSelectDto
    {
        /// <summary>
        /// The next call is kept as an appointment key, a date and a separate time of day, and each
        /// of the three is nullable on its own.
        /// </summary>
        public int? NextCallAppointmentId { get; set; }

        public DateTime? NextCallDate { get; set; }

        public TimeSpan? NextCallTime { get; set; }

        public DateTime? LastEmailDateTime { get; set; }

        public DateTime? ImageDateTime { get; set; }

        public int? ImageDocumentFileId { get; set; }

        public int? ImageDocumentId { get; set; }

        public int? ImageRecordId { get; set; }

        public int? ImageTableId { get; set; }

        public int? ImagePermissionGroupId { get; set; }

        /// <summary>
        /// The role flags are plain bools rather than nullable ones, so an unset flag reads as
        /// false.
        /// </summary>
        public bool IsPreRegistered { get; set; }

        public bool IsApplicant { get; set; }

        public bool IsAgencyApplicant { get; set; }

        public bool IsCompanyContact { get; set; }

        public bool IsUser { get; set; }

        public string LinkedInUrl { get; set; }

        public string PrimaryNationality { get; set; }

        public string SecondaryNationality { get; set; }

        public int? AddressId { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }

        public string AddressName { get; set; }

        public string Location { get; set; }

        public int? GeoLocationId { get; set; }

        public int? LinkedCompanyId { get; set; }

        public string LinkedCompanyName { get; set; }

        public int? LinkedCompanyContactId { get; set; }

        public string LinkedJobTitle { get; set; }

        public string ContactData { get; set; }

        public string CommunicationData { get; set; }

        public string AddressData { get; set; }

        public string MarketingPreferenceData { get; set; }

        /// <summary>
        /// AssigneeCount is a non-nullable int, so it reads as 0 when nothing sets it.
        /// </summary>
        public int AssigneeCount { get; set; }

        /// <summary>
        /// Placement pay keeps the amount, the currency key, the currency name and a byte interval
        /// code side by side, and all four are nullable.
        /// </summary>
        public decimal? PlacementCurrentPayment { get; set; }

        public int? PlacementPaymentCurrencyId { get; set; }

        public byte? PlacementPaymentInterval { get; set; }

        public string PlacementPaymentCurrency { get; set; }

        public int? PlacementJobFunctionListItemId { get; set; }

        public string PlacementJobFunctionName { get; set; }

        public int? CareerLevelListItemId { get; set; }

        public string DefaultMobile { get; set; }

        public string CareerLevelName { get; set; }

        public string GenderName { get; set; }
    }
}
