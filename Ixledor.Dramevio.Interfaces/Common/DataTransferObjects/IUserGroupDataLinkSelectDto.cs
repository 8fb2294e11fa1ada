using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserGroupDataLinkSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Links a user group to any record by the TableId and RecordId pair.
        /// </summary>
        int UserGroupId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        /// <summary>
        /// Adds the group's status, name and type for display.
        /// </summary>
        byte UserGroupRecordStatus { get; set; }
        string UserGroupName { get; set; }
        byte UserGroupRecordType { get; set; }
}
}
