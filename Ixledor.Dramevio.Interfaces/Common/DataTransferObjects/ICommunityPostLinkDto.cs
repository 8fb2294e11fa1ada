using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunityPostLinkDto : ICommonDataTransferObject
    {
            int CommunityPostId { get; set; }
        int LinkType { get; set; }
        /// <summary>
        /// Record fields and hyperlink fields are nullable because only the pair matching LinkType
        /// is filled.
        /// </summary>
        int? AssociatedTableId { get; set; }
        int? AssociatedRecordId { get; set; }
        string HyperlinkText { get; set; }
        string HyperlinkUri { get; set; }
        int? AccessUserGroupId { get; set; }
}
}
