using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface ICommunityPostDataHash
    {
            /// <summary>
        /// Only the first image for a post is returned, and the result is null when the post has
        /// none.
        /// </summary>
        IDocument GetCommunityPostImage(int postId);
        IList<IDocument> GetCommunityPostDocuments(int postId);
        IList<ICommunityPostLink> GetCommunityPostLinks(int postId);
        IList<ICommunityPostReaction> GetCommunityPostReactions(int postId);
        IList<ICommunityPost> CommunityPosts { get; }
}
}
