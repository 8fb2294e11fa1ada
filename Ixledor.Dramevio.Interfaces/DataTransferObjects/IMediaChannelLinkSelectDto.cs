using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IMediaChannelLinkSelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int MediaId { get; set; }
        /// <inheritdoc />
        int MediaChannelListItemId { get; set; }
        /// <inheritdoc />
        string MediaName { get; set; }
        /// <inheritdoc />
        string MediaChannelName { get; set; }
}
}
