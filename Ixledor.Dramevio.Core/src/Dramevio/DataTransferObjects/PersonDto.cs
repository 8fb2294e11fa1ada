using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IPersonDto" />
    public class PersonDto : CommonDataTransferObject, IPersonDto
    {
        #region Properties

        /// <inheritdoc />
        public byte RegistrationType { get; set; }

        /// <inheritdoc />
        public string DefaultTelephone { get; set; }

        /// <inheritdoc />
        public string DefaultTelephoneExtension { get; set; }

        /// <inheritdoc />
        public string DefaultEmail { get; set; }

        /// <inheritdoc />
        public string DefaultUrl { get; set; }

        /// <inheritdoc />
        public int AddressCount { get; set; }

        /// <inheritdoc />
        public int? PrimaryAddressId { get; set; }

        /// <inheritdoc />
        public string PrimaryAddress { get; set; }

        /// <inheritdoc />
        public string PrimaryPostCode { get; set; }

        /// <inheritdoc />
        public int? PrimaryGeoLocationId { get; set; }

        /// <inheritdoc />
        public string PrimaryLocation { get; set; }

        /// <inheritdoc />
        public string PrimaryAddressName { get; set; }

        /// <inheritdoc />
        public byte? PrimaryAddressType { get; set; }

        /// <inheritdoc />
        public bool IsFavourite { get; set; }

        /// <inheritdoc />
        public int? AccessUserGroupId { get; set; }

        /// <inheritdoc />
        public string AccessUserGroupName { get; set; }

        /// <inheritdoc />
        public string Title { get; set; }

        /// <inheritdoc />
        public string FirstName { get; set; }

        /// <inheritdoc />
        public string MiddleName { get; set; }

        /// <inheritdoc />
        public string LastName { get; set; }

        /// <inheritdoc />
        public DateTime? NextAvailableDate { get; set; }

        /// <inheritdoc />
        public int NoticePeriod { get; set; }

        /// <inheritdoc />
        public byte NoticeInterval { get; set; }

        /// <inheritdoc />
        public byte AvailabilityType { get; set; }

        /// <inheritdoc />
        public int? CategoryColour { get; set; }

        /// <inheritdoc />
        public string Profile { get; set; }

        /// <inheritdoc />
        public string ProfileHtml { get; set; }

        /// <inheritdoc />
        public string ShortComment { get; set; }

        /// <inheritdoc />
        public byte ShortCommentType { get; set; }

        /// <inheritdoc />
        public DateTime? LastImmediateAvailableDate { get; set; }

        /// <inheritdoc />
        public int? PrimaryNationalityId { get; set; }

        /// <inheritdoc />
        public int? SecondaryNationalityId { get; set; }

        /// <inheritdoc />
        public int? TypeListItemId { get; set; }

        /// <inheritdoc />
        public int? TypeId { get; set; }

        /// <inheritdoc />
        public string TypeName { get; set; }

        /// <inheritdoc />
        public string WarningText { get; set; }

        /// <inheritdoc />
        public int? StatusListItemId { get; set; }

        /// <inheritdoc />
        public int? StatusId { get; set; }

        /// <inheritdoc />
        public string StatusName { get; set; }

        /// <inheritdoc />
        public int? StatusColour { get; set; }

        /// <inheritdoc />
        public int? CategoryListItemId { get; set; }

        /// <inheritdoc />
        public string CategoryName { get; set; }

        /// <inheritdoc />
        public byte PreferredCommunicationMethod { get; set; }

        /// <inheritdoc />
        public DateTime? LastContactedDateTime { get; set; }

        /// <inheritdoc />
        public DateTime? ArchivedDate { get; set; }

        /// <inheritdoc />
        public int? GenderListItemId { get; set; }

        /// <inheritdoc />
        public bool IsCvScanned { get; set; }

        /// <inheritdoc />
        public string KnownAs { get; set; }

        /// <inheritdoc />
        public DateTime? InactiveStartDate { get; set; }

        /// <inheritdoc />
        public DateTime? InactiveEndDate { get; set; }

        /// <inheritdoc />
        public DateTime? PrimaryQualifiedDate { get; set; }

        /// <inheritdoc />
        public byte? BirthDay { get; set; }

        /// <inheritdoc />
        public byte? BirthMonth { get; set; }

        /// <inheritdoc />
        public short? BirthYear { get; set; }

        /// <inheritdoc />
        public string JobTitle { get; set; }

        /// <inheritdoc />
        public byte RecruitmentExclusionStatus { get; set; }

        /// <inheritdoc />
        public string InactiveStatusNotes { get; set; }

        #endregion
    }
}
