/*
 * Holds the raw lists for a set of community posts: posts, links, reactions and documents. Each
 * list is created empty on first read if it was never set.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class CommunityPostData : ICommunityPostData
    {
        /// <summary>
        /// The backing fields stay null until they are read or assigned.
        /// </summary>
        private IList<ICommunityPost> _communityPosts;
        private IList<ICommunityPostLink> _communityPostLinks;
        private IList<ICommunityPostReaction> _communityPostReactions;
        private IList<Ixledor.Dramevio.Interfaces.Documents.BusinessObjects.IDocument> _communityPostDocuments;

        public IList<ICommunityPost> CommunityPosts
        {
            // Because of lazy creation, the getter never returns null. Assigning null only makes
            // the next read create a fresh empty list, and items added to that returned list stay
            // in it.
            get { return _communityPosts ?? (_communityPosts = new List<ICommunityPost>()); }
            set { _communityPosts = value; }
        }

        public IList<ICommunityPostLink> CommunityPostLinks
        {
            get { return _communityPostLinks ?? (_communityPostLinks = new List<ICommunityPostLink>()); }
            set { _communityPostLinks = value; }
        }

        public IList<ICommunityPostReaction> CommunityPostReactions
        {
            get { return _communityPostReactions ?? (_communityPostReactions = new List<ICommunityPostReaction>()); }
            set { _communityPostReactions = value; }
        }

        public IList<Ixledor.Dramevio.Interfaces.Documents.BusinessObjects.IDocument> CommunityPostDocuments
        {
            get { return _communityPostDocuments ?? (_communityPostDocuments = new List<Ixledor.Dramevio.Interfaces.Documents.BusinessObjects.IDocument>()); }
            set { _communityPostDocuments = value; }
        }
    }
}
