using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunityPostLinkSelectDto : ICommonDataTransferObject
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
        string CompanyName { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string IndustryListItemName { get; set; }
        string JobTitle { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        int? StatusColour { get; set; }
}
}
