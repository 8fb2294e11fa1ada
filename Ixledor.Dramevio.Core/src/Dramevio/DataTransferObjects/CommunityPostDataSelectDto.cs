/*
 * Carries a community post result as four strings, one each for posts, links, reactions and
 * documents.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunityPostDataSelectDto : ICommunityPostDataSelectDto
    {
        #region Public Properties

        public string CommunityPostData { get; set; }
        public string CommunityPostLinkData { get; set; }
        public string CommunityPostReactionData { get; set; }
        public string CommunityPostDocumentData { get; set; }

        #endregion
    }
}
