using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ICommunityPostReaction : ICommonBusinessObject
    {
            /// <summary>Gets or sets the community post identifier.</summary>
        /// <value>The community post identifier.</value>
        int CommunityPostId { get; set; }
        /// <summary>
        ///     Reactor User Id
        /// </summary>
        int ReactionUserId { get; set; }
        /// <summary>
        ///     Type of the reaction
        /// </summary>
        CommunityPostReactionType ReactionType { get; set; }
        /// <summary>
        ///     Root Community Post Id
        /// </summary>
        int RootCommunityPostId { get; set; }
}
}
