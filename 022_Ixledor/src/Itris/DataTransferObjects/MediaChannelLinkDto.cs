using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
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
