using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserGroupDataLinkSelectDto : ICommonDataTransferObject, IUserGroupDataLinkDto
    {
        /// <summary>
        /// Adds the group's status, name and type for display.
        /// </summary>
        byte UserGroupRecordStatus { get; set; }
        string UserGroupName { get; set; }
        byte UserGroupRecordType { get; set; }
}
}
