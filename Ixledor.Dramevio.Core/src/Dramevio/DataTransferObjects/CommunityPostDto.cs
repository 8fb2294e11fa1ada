/*
 * Describes a community post: a byte record area type, the posting user, an optional category
 * item, the text, and flags for restricted viewing and pinning.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunityPostDto : CommonDataTransferObject, ICommunityPostDto
    {
        #region Public Properties

        public byte RecordAreaType { get; set; }
        /// <summary>
        /// Nullable, so a post need not sit under another post.
        /// </summary>
        public int? ParentCommunityPostId { get; set; }
        public int PostedByUserId { get; set; }
        public int? CategoryListItemId { get; set; }
        public string Text { get; set; }
        public bool IsViewRestricted { get; set; }
        public bool IsPinned { get; set; }

        #endregion
    }
}
