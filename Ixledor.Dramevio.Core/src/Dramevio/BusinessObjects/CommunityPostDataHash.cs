/*
 * Indexes an ICommunityPostData once, at creation, into lookups keyed by post id, so a post's
 * links, reactions, documents and image can be fetched without scanning the lists. CreateHash is
 * the only way to build one. The lookups are built eagerly, so later changes to the source lists
 * do not appear in them. CommunityPosts and GetReactionChangesFrom work on the source lists
 * themselves.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class CommunityPostDataHash : ICommunityPostDataHash
    {
        private CommunityPostDataHash(ICommunityPostData communityPostData)
        {
            CommunityPostData = communityPostData;
        }

        public ICommunityPostData CommunityPostData { get; }

        /// <summary>
        /// A null source list yields a null lookup through ?., which the getters treat as empty.
        /// Documents are kept only if their TableId is CommunityPost and their RecordId is above
        /// zero; a null RecordId fails that test. The kept documents are then split into images and
        /// other documents.
        /// </summary>
        public static ICommunityPostDataHash CreateHash(ICommunityPostData communityPostData)
        {
            return new CommunityPostDataHash(communityPostData)
            {
                CommunityPosts = communityPostData.CommunityPosts,
                CommunityPostLinksByPostId = communityPostData.CommunityPostLinks?.ToLookup(k => k.CommunityPostId),
                CommunityPostReactionsByPostId = communityPostData.CommunityPostReactions?.ToLookup(k => k.CommunityPostId),
                CommunityPostDocumentsByPostId = communityPostData.CommunityPostDocuments?
                    .Where(i => i.TableId == DramevioTableId.CommunityPost && i.RecordId > 0 && i.RecordType != DocumentType.Image)
                    .ToLookup(k => k.RecordId.GetValueOrDefault()),
                CommunityPostImagesByPostId = communityPostData.CommunityPostDocuments?
                    .Where(i => i.TableId == DramevioTableId.CommunityPost && i.RecordId > 0 && i.RecordType == DocumentType.Image)
                    .ToLookup(k => k.RecordId.GetValueOrDefault())
            };
        }

        public IList<ICommunityPost> CommunityPosts { get; private set; }

        public ILookup<int, ICommunityPostLink> CommunityPostLinksByPostId { get; private set; }

        public ILookup<int, ICommunityPostReaction> CommunityPostReactionsByPostId { get; private set; }

        public ILookup<int, IDocument> CommunityPostDocumentsByPostId { get; private set; }

        public ILookup<int, IDocument> CommunityPostImagesByPostId { get; private set; }

        public IList<ICommunityPostLink> GetCommunityPostLinks(int postId)
        {
            // Returns a new list on each call, empty when the lookup is null or has no entry for
            // the id.
            return CommunityPostLinksByPostId?.Contains(postId) != true ? new List<ICommunityPostLink>() : CommunityPostLinksByPostId[postId].ToList();
        }

        public IList<ICommunityPostReaction> GetCommunityPostReactions(int postId)
        {
            return CommunityPostReactionsByPostId?.Contains(postId) != true ? new List<ICommunityPostReaction>() : CommunityPostReactionsByPostId[postId].ToList();
        }

        public IList<IDocument> GetCommunityPostDocuments(int postId)
        {
            return CommunityPostDocumentsByPostId?.Contains(postId) != true ? new List<IDocument>() : CommunityPostDocumentsByPostId[postId].ToList();
        }

        public IDocument GetCommunityPostImage(int postId)
        {
            // Returns only the first image of a post, or null when there is none.
            return CommunityPostImagesByPostId?.Contains(postId) != true ? null : CommunityPostImagesByPostId[postId].FirstOrDefault();
        }

        public IList<ICommunityPostReaction> GetReactionChangesFrom(DateTime dateTime)
        {
            // Selects reactions modified after dateTime (or created after it, if never modified)
            // whose root post is not in CommunityPosts. Every post is checked for each reaction.
            // The result is null if the reaction list is null.
            return CommunityPostData.CommunityPostReactions?
                .Where(i => (i.ModifiedDateTime ?? i.CreatedDateTime) > dateTime && CommunityPosts.All(j => j.Id != i.RootCommunityPostId))
                .ToList();
        }
    }
}
