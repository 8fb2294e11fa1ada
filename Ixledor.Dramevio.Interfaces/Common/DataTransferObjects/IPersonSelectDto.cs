using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IPersonSelectDto : ICommonDataTransferObject, IPersonDto
    {
            /// <inheritdoc />
        string DefaultEmail { get; set; }
        /// <inheritdoc />
        string DefaultTelephone { get; set; }
        /// <inheritdoc />
        string DefaultUrl { get; set; }
        /// <inheritdoc />
        int AddressCount { get; set; }
        /// <inheritdoc />
        int? PrimaryAddressId { get; set; }
        /// <inheritdoc />
        string PrimaryAddress { get; set; }
        /// <inheritdoc />
        string PrimaryPostCode { get; set; }
        /// <inheritdoc />
        int? PrimaryGeoLocationId { get; set; }
        /// <inheritdoc />
        string PrimaryLocation { get; set; }
        string GenderName { get; set; }
        /// <summary>
        /// Same six-field image group that RecordImageDtoConvertible converts; a null ImageTableId
        /// there becomes a null table id.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <inheritdoc />
        bool IsFavourite { get; set; }
        /// <inheritdoc />
        string AccessUserGroupName { get; set; }
        /// <inheritdoc />
        string TypeName { get; set; }
        /// <inheritdoc />
        string StatusName { get; set; }
        /// <inheritdoc />
        int? StatusColour { get; set; }
        /// <inheritdoc />
        string CategoryName { get; set; }
        /// <inheritdoc />
        int? CategoryColour { get; set; }
        /// <summary>
        /// Placement pay fields are all nullable and stay null together when no placement supplies
        /// them.
        /// </summary>
        decimal? PlacementCurrentPayment { get; set; }
        int? PlacementPaymentCurrencyId { get; set; }
        byte? PlacementPaymentInterval { get; set; }
        string PlacementPaymentCurrency { get; set; }
        int? LinkedCompanyContactId { get; set; }
        int? LinkedCompanyId { get; set; }
        string LinkedCompanyName { get; set; }
        string LinkedJobTitle { get; set; }
        int? CareerLevelListItemId { get; set; }
        string CareerLevelName { get; set; }
        /// <inheritdoc />
        byte RecruitmentExclusionStatus { get; set; }
        /// <inheritdoc />
        DateTime? ArchivedDate { get; set; }
        /// <summary>
        /// These Data strings hold grouped values serialised into one text field each; their format
        /// is set by whatever fills them.
        /// </summary>
        string ContactData { get; set; }
        string MarketingPreferenceData { get; set; }
        string CommunicationData { get; set; }
        string AddressData { get; set; }
        /// <inheritdoc />
        string DefaultTelephoneExtension { get; set; }
        string DefaultMobile { get; set; }
}
}
