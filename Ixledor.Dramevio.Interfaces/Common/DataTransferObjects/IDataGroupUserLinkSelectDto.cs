using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDataGroupUserLinkSelectDto : ICommonDataTransferObject
    {
            int UserId { get; set; }
        int DataGroupId { get; set; }
        bool IsDefault { get; set; }
}
}
