/*
 * Attaches a link to a community post by link type, with optional associated table and record ids,
 * hyperlink text and URI, and an optional access group id.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunityPostLinkDto : CommonDataTransferObject, ICommunityPostLinkDto
    {
        #region Public Properties

        public int CommunityPostId { get; set; }
        public int LinkType { get; set; }
        public int? AssociatedTableId { get; set; }
        public int? AssociatedRecordId { get; set; }
        public string HyperlinkText { get; set; }
        public string HyperlinkUri { get; set; }
        public int? AccessUserGroupId { get; set; }

        #endregion
    }
}
