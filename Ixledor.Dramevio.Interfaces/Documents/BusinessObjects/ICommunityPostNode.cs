using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    /// <summary>
    /// One post as the community feed shows it: the post, its attachments, links and reactions.
    /// </summary>
    public interface ICommunityPostNode
    {
        IList<IFileAttachment> Attachments { get; }
        IList<ICommunityPostLink> AudienceGroupLinks { get; set; }
        IList<ICommunityPostLink> AudienceUserLinks { get; set; }
        IList<ICommunityPostLink> LinkRecords { get; }
        ICommunityPostLink HyperLink { get; set; }
        IFileAttachment PostedImage { get; set; }
        byte[] PostedImageBytes { get; set; }
        IListItem CategoryListItem { get; set; }
        ICommunityPost CommunityPost { get; set; }
        ICommunityPostReaction CurrentUserReaction { get; set; }
        List<ICommunityPostReaction> Reactions { get; }
        CommunityPostArea RecordAreaType { get; }

        /// <summary>
        /// Takes the edited input's attachments, links and image, under the given parent.
        /// </summary>
        void Refresh(ICommunityPostInput input, ICommunityPostNode parentNode);
    }
}
