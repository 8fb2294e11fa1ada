using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ICommunityPost : ICommonBusinessObject
    {
            CommunityPostArea RecordAreaType { get; set; }
        int? ParentCommunityPostId { get; set; }
        int PostedByUserId { get; set; }
        int? CategoryListItemId { get; set; }
        string Text { get; set; }
        bool IsViewRestricted { get; set; }
        bool IsPinned { get; set; }
}
}
