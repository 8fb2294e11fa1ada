using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ICommunityPostLinkDao : IBaseDataAccessObject<ICommunityPostLinkDto>
    {
            /// <summary>
        /// Select and SelectFirst share one procedure; which parameter is bound decides whether one
        /// link or the links for a list of posts come back.
        /// </summary>
        ICommunityPostLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// The post ids travel as one string, so their format must match what
        /// ip_CommunityPostLinkSelect expects to split.
        /// </summary>
        ICollection<ICommunityPostLinkSelectDto> Select(string communityPostIdList);
}
}
