using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserGroupUserLinkSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// IsLeader and IsPrimary are independent; nothing here limits a user to one primary group.
        /// </summary>
        int UserGroupId { get; set; }
        int UserId { get; set; }
        bool IsLeader { get; set; }
        bool IsPrimary { get; set; }
        /// <summary>
        /// A null EndDate means the link is open-ended.
        /// </summary>
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Flattens user, group and image details onto each link row.
        /// </summary>
        string FirstName { get; set; }
        string LastName { get; set; }
        byte UserGroupRecordStatus { get; set; }
        string UserGroupName { get; set; }
        byte UserGroupRecordType { get; set; }
        string JobTitle { get; set; }
        string EmailAddress { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// UserStartDate and UserEndDate belong to the user, while EndDate is the link's own end.
        /// </summary>
        DateTime UserStartDate { get; set; }
        DateTime? UserEndDate { get; set; }
        /// <summary>
        /// UserRecordStatus is an int, while UserGroupRecordStatus is a byte.
        /// </summary>
        int UserRecordStatus { get; set; }
        int PersonId { get; set; }
        byte RecordType { get; set; }
        string UserName { get; set; }
}
}
