using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IPersonDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int? AccessUserGroupId { get; set; }
        /// <inheritdoc />
        string Title { get; set; }
        /// <inheritdoc />
        string FirstName { get; set; }
        /// <inheritdoc />
        string MiddleName { get; set; }
        /// <inheritdoc />
        string LastName { get; set; }
        /// <inheritdoc />
        DateTime? NextAvailableDate { get; set; }
        /// <inheritdoc />
        int NoticePeriod { get; set; }
        /// <inheritdoc />
        byte NoticeInterval { get; set; }
        /// <inheritdoc />
        byte AvailabilityType { get; set; }
        /// <inheritdoc />
        string Profile { get; set; }
        /// <inheritdoc />
        string ProfileHtml { get; set; }
        /// <inheritdoc />
        string ShortComment { get; set; }
        /// <inheritdoc />
        byte ShortCommentType { get; set; }
        /// <inheritdoc />
        DateTime? LastImmediateAvailableDate { get; set; }
        /// <inheritdoc />
        int? PrimaryNationalityId { get; set; }
        /// <inheritdoc />
        int? SecondaryNationalityId { get; set; }
        /// <inheritdoc />
        int? TypeListItemId { get; set; }
        /// <inheritdoc />
        string WarningText { get; set; }
        /// <inheritdoc />
        int? StatusListItemId { get; set; }
        /// <inheritdoc />
        byte PreferredCommunicationMethod { get; set; }
        /// <inheritdoc />
        DateTime? LastContactedDateTime { get; set; }
        /// <inheritdoc />
        int? GenderListItemId { get; set; }
        /// <inheritdoc />
        byte RegistrationType { get; set; }
        /// <inheritdoc />
        bool IsCvScanned { get; set; }
        /// <inheritdoc />
        string KnownAs { get; set; }
        /// <inheritdoc />
        DateTime? InactiveStartDate { get; set; }
        /// <inheritdoc />
        DateTime? InactiveEndDate { get; set; }
        /// <inheritdoc />
        DateTime? PrimaryQualifiedDate { get; set; }
        /// <inheritdoc />
        byte? BirthDay { get; set; }
        /// <inheritdoc />
        byte? BirthMonth { get; set; }
        /// <inheritdoc />
        short? BirthYear { get; set; }
        /// <inheritdoc />
        string JobTitle { get; set; }
        /// <inheritdoc />
        byte RecruitmentExclusionStatus { get; set; }
        /// <inheritdoc />
        string InactiveStatusNotes { get; set; }
        /// <inheritdoc />
        DateTime? ArchivedDate { get; set; }
}
}
