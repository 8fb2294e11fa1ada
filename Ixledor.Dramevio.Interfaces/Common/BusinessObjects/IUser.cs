using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IUser : ICommonBusinessObject, IPerson
    {
            int PersonId { get; set; }
        DateTime StartDate { get; set; }
        DateTime? EndDate { get; set; }
        string UserName { get; set; }
        int? CountryId { get; set; }
        UserRecordType RecordType { get; set; }
        UserLoginStatus LoginStatus { get; set; }
        string LoginStatusDetails { get; set; }
        DateTime? LastLoggedOnDateTime { get; set; }
        bool HasControlledLogin { get; set; }
        string OverridePassword { get; set; }
        bool IsOverrideEnabled { get; set; }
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
        /// <summary>
        /// Gets or sets the user access group ids.
        /// </summary>
        /// <value>The user access group ids.</value>
        List<int> UserAccessGroupIds { get; set; }
        int? AccessUserGroupId { get; set; }
        /// <summary> Gets or sets the FirstName. </summary>
        /// <value> The FirstName is a single string variable. </value>
        string FirstName { get; set; }
        /// <summary> Gets or sets the LastName. </summary>
        /// <value> The LastName is a single string variable. </value>
        string LastName { get; set; }
        string FullName { get; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        /// <summary>
        /// This is IsRecordActive plus the rule that only ordinary users count, so system accounts
        /// are never active here.
        /// </summary>
        bool IsActive { get; }
        bool HasSysLogin { get; set; }
        bool HasSysUser { get; set; }
        /// <summary> Gets or sets the Title. </summary>
        /// <value> The Title is a single string variable. </value>
        string Title { get; set; }
        /// <summary> Gets or sets the MiddleName. </summary>
        /// <value> The MiddleName is a single string variable. </value>
        string MiddleName { get; set; }
        /// <summary> Gets or sets the Known as. </summary>
        /// <value> The Known as is a single string variable. </value>
        string KnownAs { get; set; }
        /// <summary> Gets or sets the Gender list item id. </summary>
        /// <value> The Gender list item id is a single int? variable. </value>
        int? GenderListItemId { get; set; }
        /// <summary> Gets or sets the Birth day. </summary>
        /// <value> The Birth day is a single byte? variable. </value>
        byte? BirthDay { get; set; }
        /// <summary> Gets or sets the Birth month. </summary>
        /// <value> The Birth month is a single byte? variable. </value>
        byte? BirthMonth { get; set; }
        /// <summary> Gets or sets the Birth year. </summary>
        /// <value> The Birth year is a single short? variable. </value>
        short? BirthYear { get; set; }
        int? TeamUserGroupId { get; set; }
}
}
