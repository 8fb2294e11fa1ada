using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IMediaChannelLinkDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int MediaId { get; set; }
        /// <inheritdoc />
        int MediaChannelListItemId { get; set; }
}
}
