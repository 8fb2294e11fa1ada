using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Attributes;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    ///     Community Post Reaction
    /// </summary>
    public class CommunityPostReaction : CommonBusinessObject, ICommunityPostReaction
    {
        #region Properties

        /// <summary>Gets or sets the community post identifier.</summary>
        /// <value>The community post identifier.</value>
        public int CommunityPostId { get; set; }

        /// <summary>
        ///     Reactor User Id
        /// </summary>
        public int ReactionUserId { get; set; }

        /// <summary>
        ///     Type of the reaction
        /// </summary>
        public CommunityPostReactionType ReactionType { get; set; }

        /// <summary>Reactor's first name.</summary>
        /// <value>The first name.</value>
        public string ReactionUserFirstName { get; set; }

        /// <summary>Reactor's last name.</summary>
        /// <value>The last name.</value>
        public string ReactionUserLastName { get; set; }

        /// <summary>Reactor's full name</summary>
        public string ReactionUserName => PersonNameHelper.FullName(ReactionUserFirstName, ReactionUserLastName);
        
        /// <summary>
        ///     Area of the reacted record
        /// </summary>
        public CommunityPostArea RecordAreaType{ get; set; }

        /// <summary>
        ///     Root Community Post Id
        /// </summary>
        public int RootCommunityPostId { get; set; }

        #endregion
    }
}
