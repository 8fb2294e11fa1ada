using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDataGroupLinkSelectDto : ICommonDataTransferObject
    {
            int DataGroupId { get; set; }
        int RecordId { get; set; }
}
}
