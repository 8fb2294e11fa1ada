/*
 * Links a media item to a media channel list item by id, keeping both names for display.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.BusinessObjects;

    public class MediaChannelLink : CommonBusinessObject, IMediaChannelLink
    {
        public int MediaId { get; set; }

        public int MediaChannelListItemId { get; set; }

        public string MediaName { get; set; }

        public string MediaChannelName { get; set; }
    }
}
