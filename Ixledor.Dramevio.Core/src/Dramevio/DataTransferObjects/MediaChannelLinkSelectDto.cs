using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMediaChannelLinkSelectDto" />
    public class MediaChannelLinkSelectDto : MediaChannelLinkDto, IMediaChannelLinkSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public string MediaName { get; set; }

        /// <inheritdoc />
        public string MediaChannelName { get; set; }

        #endregion
    }
}
