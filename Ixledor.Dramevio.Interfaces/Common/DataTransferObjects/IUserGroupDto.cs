using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserGroupDto : ICommonDataTransferObject
    {
            /// <summary>
        /// RecordType is a byte code for the kind of group.
        /// </summary>
        string Name { get; set; }
        byte RecordType { get; set; }
        string Description { get; set; }
        string Reference { get; set; }
}
}
