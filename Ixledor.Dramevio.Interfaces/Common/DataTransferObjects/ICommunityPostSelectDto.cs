using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunityPostSelectDto : ICommonDataTransferObject
    {
            byte RecordAreaType { get; set; }
        /// <summary>
        /// Null for a top-level post.
        /// </summary>
        int? ParentCommunityPostId { get; set; }
        int PostedByUserId { get; set; }
        int? CategoryListItemId { get; set; }
        string Text { get; set; }
        bool IsViewRestricted { get; set; }
        bool IsPinned { get; set; }
        string PostedByUserFirstName { get; set; }
        string PostedByUserLastName { get; set; }
}
}
