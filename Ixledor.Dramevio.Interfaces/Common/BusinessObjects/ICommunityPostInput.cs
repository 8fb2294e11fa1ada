using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ICommunityPostInput
    {
            IList<IFileAttachment> Attachments { get; set; }
        IList<ICommunityPostLink> AudienceGroupLinks { get; set; }
        IList<ICommunityPostLink> AudienceUserLinks { get; set; }
        IList<ICommunityPostLink> LinkRecords { get; set; }
        ICommunityPostLink HyperLink { get; set; }
        IFileAttachment PostedImage { get; set; }
}
}
