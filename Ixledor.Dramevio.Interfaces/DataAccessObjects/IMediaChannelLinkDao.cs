using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IMediaChannelLinkDao : IBaseDataAccessObject<IMediaChannelLinkDto>
    {
            /// <summary>
        /// Returns the first row the shared select procedure yields for this id.
        /// </summary>
        IMediaChannelLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Hands the whole channel list to one procedure call as a single string, so the medium's
        /// links are replaced in one round trip instead of one insert or delete per channel; the
        /// string's format is set by the procedure.
        /// </summary>
        bool MediaChannelLinkMultiChannelUpdate(int mediaId, string channelIdList, int createdUserId);
        /// <summary>
        /// Selects MediaChannelLinkSelectDto by Select criteria
        /// </summary>
        /// <param name="id">Id of MediaChannelLink</param>
        /// <param name="mediaId">MediaId of MediaChannelLink</param>
        ICollection<IMediaChannelLinkSelectDto> Select(int? id, int? mediaId);
}
}
