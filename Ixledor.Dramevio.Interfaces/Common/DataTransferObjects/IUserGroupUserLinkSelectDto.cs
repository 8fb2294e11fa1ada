using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserGroupUserLinkSelectDto : ICommonDataTransferObject, IUserGroupUserLinkDto
    {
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
