/*
 * Read-side view of a group-user link. It adds the user's name, job title and optional department
 * and division group ids to the link data. It also carries an owner flag and owner id, the table
 * id, the row number and record count, the person id and a set of image reference fields.
 */
using System;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupUserLinkSelectDto : RecordGroupUserLinkDto, IRecordGroupUserLinkSelectDto
    {
        #region Properties: Public

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string JobTitle { get; set; }
        public int? DepartmentUserGroupId { get; set; }
        public int? DivisionUserGroupId { get; set; }
        public bool IsOwner { get; set; }
        public int TableId { get; set; }
        public int? OwnerUserId { get; set; }
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }
        /// <summary>
        /// Every image field is nullable, so a user row with no image reference carries null in
        /// each of them.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }
        public int? ImageDocumentFileId { get; set; }
        public int? ImageDocumentId { get; set; }
        public int? ImageRecordId { get; set; }
        public int? ImageTableId { get; set; }
        public int? ImagePermissionGroupId { get; set; }
        public int PersonId { get; set; }

        #endregion
    }
}
