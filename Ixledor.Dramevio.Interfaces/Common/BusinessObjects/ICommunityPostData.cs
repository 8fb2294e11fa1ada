using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ICommunityPostData
    {
            IList<ICommunityPost> CommunityPosts { get; set; }
        IList<ICommunityPostLink> CommunityPostLinks { get; set; }
        IList<ICommunityPostReaction> CommunityPostReactions { get; set; }
        IList<IDocument> CommunityPostDocuments { get; set; }
}
}
