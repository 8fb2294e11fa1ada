using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserDto : ICommonDataTransferObject
    {
            int PersonId { get; set; }
        DateTime StartDate { get; set; }
        /// <summary>
        /// A null EndDate means the user has no end date.
        /// </summary>
        DateTime? EndDate { get; set; }
        string UserName { get; set; }
        int? CountryId { get; set; }
        byte RecordType { get; set; }
        byte LoginStatus { get; set; }
        string LoginStatusDetails { get; set; }
        DateTime? LastLoggedOnDateTime { get; set; }
        bool HasControlledLogin { get; set; }
        /// <summary>
        /// OverridePassword is paired with IsOverrideEnabled; nothing here stops a password from
        /// being set while disabled.
        /// </summary>
        string OverridePassword { get; set; }
        bool IsOverrideEnabled { get; set; }
        /// <summary>
        /// Brand, division and department group ids are each nullable and separate.
        /// </summary>
        int? BrandUserGroupId { get; set; }
        int? DivisionUserGroupId { get; set; }
        int? DepartmentUserGroupId { get; set; }
        string JobTitle { get; set; }
        string Address { get; set; }
        string PostCode { get; set; }
        string HomeTelephone { get; set; }
        string WorkTelephone { get; set; }
        string WorkExtension { get; set; }
        string EmailAddress { get; set; }
}
}
