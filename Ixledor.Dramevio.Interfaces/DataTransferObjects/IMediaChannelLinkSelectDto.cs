using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IMediaChannelLinkSelectDto : ICommonDataTransferObject, IMediaChannelLinkDto
    {
        /// <inheritdoc />
        string MediaName { get; set; }
        /// <inheritdoc />
        string MediaChannelName { get; set; }
}
}
