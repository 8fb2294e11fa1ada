/*
 * Converts links between a media record and a media channel list item. The select row also carries
 * the media name and channel name for display. The two DTO-facing methods return null for a null
 * input instead of throwing.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class MediaChannelLinkAdaptor : CommonWorkspaceAdaptor<IMediaChannelLink, IMediaChannelLinkSelectDto, IMediaChannelLinkDto>
    {
        /// <summary>
        /// This is the only path that sets MediaName and MediaChannelName. There is no null check
        /// here, so a null row throws NullReferenceException.
        /// </summary>
        public override IMediaChannelLink CreateBusinessObject(IMediaChannelLinkSelectDto item)
        {
            return new MediaChannelLink
                       {
                           MediaId = item.MediaId, 
                           MediaChannelListItemId = item.MediaChannelListItemId, 
                           MediaName = item.MediaName, 
                           MediaChannelName = item.MediaChannelName
                       };
        }

        /// <summary>
        /// A null DTO gives a null business object. Otherwise only the two ids are copied, and the
        /// display names stay unset.
        /// </summary>
        public override IMediaChannelLink CreateBusinessObjectFromDto(IMediaChannelLinkDto item)
        {
          if (item == null) return null;
          return new MediaChannelLink
                     {
                       MediaId = item.MediaId,
                       MediaChannelListItemId = item.MediaChannelListItemId
                     };
        }

        /// <summary>
        /// A null business object gives a null DTO. Only MediaId and MediaChannelListItemId are
        /// written, so the display names do not travel through MediaChannelLinkDto.
        /// </summary>
        public override IMediaChannelLinkDto CreateDataTransferObject(IMediaChannelLink item)
        {
          if (item == null) return null;
          return new MediaChannelLinkDto()
                     {
                       MediaId = item.MediaId,
                       MediaChannelListItemId = item.MediaChannelListItemId
                     };
        }
    }
}
