using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserGroupDataLinkDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Links a user group to any record by the TableId and RecordId pair.
        /// </summary>
        int UserGroupId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
}
}
