using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMediaChannelLinkDto" />
    public class MediaChannelLinkDto : CommonDataTransferObject, IMediaChannelLinkDto
    {
        #region Properties

        /// <inheritdoc />
        public int MediaId { get; set; }

        /// <inheritdoc />
        public int MediaChannelListItemId { get; set; }

        #endregion
    }
}
