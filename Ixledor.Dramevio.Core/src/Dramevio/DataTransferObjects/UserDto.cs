/*
 * Holds a user account's person link, date range, user name, country, login status and details,
 * record type, login capability flags, group links, override password settings and contact
 * details.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class UserDto : CommonDataTransferObject, IUserDto
    {
        public int PersonId { get; set; }

        /// <summary>
        /// StartDate is non-nullable while EndDate is nullable, so a user can have a start but no
        /// end date.
        /// </summary>
        public System.DateTime StartDate { get; set; }

        public Nullable<System.DateTime> EndDate { get; set; }

        public string UserName { get; set; }

        public Nullable<int> CountryId { get; set; }

        public Nullable<System.DateTime> LastLoggedOnDateTime { get; set; }

        /// <summary>
        /// LoginStatus is a byte code paired with free-text LoginStatusDetails; the codes are not
        /// defined in this class.
        /// </summary>
        public byte LoginStatus { get; set; }

        public string LoginStatusDetails { get; set; }

        public byte RecordType { get; set; }

        public string ShortComment { get; set; }

        /// <summary>
        /// HasSqlLogin, HasDbUser and HasControlledLogin are three independent flags; no
        /// combination is checked here.
        /// </summary>
        public bool HasSqlLogin { get; set; }

        public bool HasDbUser { get; set; }

        public bool HasControlledLogin { get; set; }

        /// <summary>
        /// BrandUserGroupId, DivisionUserGroupId and DepartmentUserGroupId are each nullable, so a
        /// user can lack any of the three group links.
        /// </summary>
        public Nullable<int> BrandUserGroupId {
            get;
            set;
        }

        /// <summary>
        /// OverridePassword is a plain string auto-property; no logic here ties it to
        /// IsOverrideEnabled.
        /// </summary>
        public string OverridePassword
        {
            get;
            set;
        }

        public bool IsOverrideEnabled
        {
            get;
            set;
        }

        public Nullable<int> DivisionUserGroupId
        {
            get;
            set;
        }

        public Nullable<int> DepartmentUserGroupId
        {
            get;
            set;
        }

        public string JobTitle
        {
            get;
            set;
        }

        public string Address
        {
            get;
            set;
        }

        public string PostCode
        {
            get;
            set;
        }

        public string WorkTelephone
        {
            get;
            set;
        }

        public string WorkExtension
        {
            get;
            set;
        }

        public string HomeTelephone
        {
            get;
            set;
        }

        public string EmailAddress
        {
            get;
            set;
        }
    }
}
