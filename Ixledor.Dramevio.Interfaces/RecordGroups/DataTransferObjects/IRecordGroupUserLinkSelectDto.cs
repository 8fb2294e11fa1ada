using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupUserLinkSelectDto : ICommonDataTransferObject, IRecordGroupUserLinkDto
    {
        string FirstName { get; set; }
        string LastName { get; set; }
        int PersonId { get; set; }
        string JobTitle { get; set; }
        int? DepartmentUserGroupId { get; set; }
        int? DivisionUserGroupId { get; set; }
        /// <summary>
        /// Marks the share entry that belongs to the group owner.
        /// </summary>
        bool IsOwner { get; set; }
        int TableId { get; set; }
        /// <summary>
        /// Image fields are all nullable, so a user may have no image.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        int? OwnerUserId { get; set; }
        int RowNumber { get; set; }
        int RecordCount { get; set; }
}
}
