using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IMediaChannelLink : ICommonBusinessObject
    {
            int MediaId { get; set; }
        int MediaChannelListItemId { get; set; }
}
}
