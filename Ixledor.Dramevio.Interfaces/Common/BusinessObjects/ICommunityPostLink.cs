using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ICommunityPostLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            /// <summary>
        ///     Community Post Id
        /// </summary>
        int CommunityPostId { get; set; }
        /// <summary>
        ///     Community Post Link Type
        /// </summary>
        CommunityPostLinkType LinkType { get; set; }
        /// <summary>
        ///     Associated record table id
        /// </summary>
        DramevioTableId? AssociatedTableId { get; set; }
        /// <summary>
        ///     Associated record id
        /// </summary>
        int? AssociatedRecordId { get; set; }
        /// <summary>
        ///     Hyperlink text
        /// </summary>
        string HyperlinkText { get; set; }
        /// <summary>
        ///     Hyperlink to webpage
        /// </summary>
        string HyperlinkUri { get; set; }
}
}
