/*
 * Extends a group membership link with the user's names, job title, email, image, person id,
 * account dates, status and type, plus the group's name, status and type.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class UserGroupUserLinkSelectDto : UserGroupUserLinkDto, IUserGroupUserLinkSelectDto
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// UserGroupRecordStatus is a byte while UserRecordStatus further down is an int, so the
        /// two status codes are held in different types.
        /// </summary>
        public byte UserGroupRecordStatus { get; set; }

        public string UserGroupName { get; set; }

        public byte UserGroupRecordType { get; set; }
        
        public string JobTitle { get; set; }

        public string EmailAddress { get; set; }

        public Nullable<System.DateTime> ImageDateTime { get; set; }

        public Nullable<int> ImageDocumentFileId { get; set; }

        public Nullable<int> ImageDocumentId { get; set; }

        public Nullable<int> ImageRecordId { get; set; }

        public Nullable<int> ImageTableId { get; set; }

        public Nullable<int> ImagePermissionGroupId { get; set; }

        /// <summary>
        /// UserStartDate and UserEndDate describe the user account, separate from the inherited
        /// EndDate of the membership link itself.
        /// </summary>
        public System.DateTime UserStartDate { get; set; }

        public Nullable<System.DateTime> UserEndDate { get; set; }

        public int UserRecordStatus { get; set; }

        public int PersonId { get; set; }

        /// <summary>
        /// RecordType is a separate byte from UserGroupRecordType; the class does not relate the
        /// two.
        /// </summary>
        public byte RecordType { get; set; }

        public string UserName { get; set; }
    }
}
