/*
 * Data holder for one user's link to a record group, with permission flags, user and person
 * details, row and count values, and an image permission group. Only FullName is computed; every
 * other member is a plain auto-property.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Represents the businessobject instance that exists as a recordgroup_users_link in the database.
    /// </summary>
    public class RecordGroupUserLink : CommonBusinessObject, IRecordGroupUserLink
    {
        #region Data

        public int RecordGroupId { get; set; }

        public int UserId { get; set; }

        public bool CanAssign { get; set; }

        public bool CanRemove { get; set; }

        public bool CanFlag { get; set; }

        public bool IsHidden { get; set; }

        public string UserIdList { get; set; }

        public bool ReplaceAll { get; set; }

        public string IdList { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// Recomputed on every read from FirstName and LastName through PersonNameHelper.FullName,
        /// so it reflects any later change to either.
        /// </summary>
        public string FullName => PersonNameHelper.FullName(FirstName, LastName);

        public int PersonId { get; set; }

        public string JobTitle { get; set; }

        public int? DepartmentUserGroupId { get; set; }

        public int? DivisionUserGroupId { get; set; }

        public bool IsOwner { get; set; }

        public DramevioTableId TableId { get; set; }

        public int? OwnerUserId { get; set; }

        public int RowNumber { get; set; }

        public int RecordCount { get; set; }

        /// <summary>
        /// The DataAdaptor attribute names RecordImageDtoConvertible as the DTO type tied to this
        /// property.
        /// </summary>
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        #endregion
    }
}
