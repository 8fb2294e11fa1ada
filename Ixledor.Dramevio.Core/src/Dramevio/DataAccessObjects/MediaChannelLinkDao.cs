/*
 * Reads and writes links between a media item and a channel list item through named database
 * routines. Each method builds a parameter list per call and passes it to the helpers of the base
 * data access class. Single and filtered reads share one select routine, and Insert writes the
 * returned key into the DTO. A separate method sends a whole channel list string for one media
 * item in a single call.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;

using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.DataAccessObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data access object class MediaChannelLink table.
    /// </summary>
    public class MediaChannelLinkDao : BaseDataAccessObject<IMediaChannelLinkDto, MediaChannelLinkDto>, IMediaChannelLinkDao
    {
        #region Select

        /// <summary>
        /// SelectFirst sends only Id to the select routine that Select below also uses.
        /// </summary>
        public IMediaChannelLinkSelectDto SelectFirst(int id)
        {
            var parameters = new List<IDataParameter>();
                parameters.Add(new DataParameter("Id", id));

            return ExecuteFirst<IMediaChannelLinkSelectDto, MediaChannelLinkSelectDto>("ip_MediaChannelLinkSelect", parameters);
        }

        /// <summary>
        /// Selects MediaChannelLinkSelectDto by Select criteria
        /// </summary>
        /// <param name="id">Id of MediaChannelLink</param>
        /// <param name="mediaId">MediaId of MediaChannelLink</param>
        public ICollection<IMediaChannelLinkSelectDto> Select(int? id, int? mediaId)
        {
            // Both arguments have no default but may be null, and both are always added. For
            // example, Select(null, 5) sends Id = null and MediaId = 5.
            var parameters = new List<IDataParameter>();
                parameters.Add(new DataParameter("Id", id));
                parameters.Add(new DataParameter("MediaId", mediaId));

            return Execute<IMediaChannelLinkSelectDto, MediaChannelLinkSelectDto>("ip_MediaChannelLinkSelect", parameters);
        }

        #endregion

        #region Insert, Update, Delete

        public override bool Insert(IMediaChannelLinkDto dto)
        {
            // Only the creator and the two link keys are sent. RecordStatus is not, although
            // Update sends it.
            var parameters = new List<IDataParameter>();
                parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
                parameters.Add(new DataParameter("MediaId", dto.MediaId));
                parameters.Add(new DataParameter("MediaChannelListItemId", dto.MediaChannelListItemId));


            // The returned key replaces dto.Id, and Insert returns true only when that key is
            // above 0.
            dto.Id = ExecuteScalar<int>("ip_MediaChannelLinkInsert", parameters);
            return dto.Id > 0;
        }

        public override bool Update(IMediaChannelLinkDto dto)
        {
            // Both link keys are resent along with RecordStatus and the modifying user, so every
            // one of these values is taken from the DTO.
            var parameters = new List<IDataParameter>();
                parameters.Add(new DataParameter("Id", dto.Id));
                parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
                parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
                parameters.Add(new DataParameter("MediaId", dto.MediaId));
                parameters.Add(new DataParameter("MediaChannelListItemId", dto.MediaChannelListItemId));


            return ExecuteNonQuery("ip_MediaChannelLinkUpdate", parameters);
        }

        public override bool Delete(IMediaChannelLinkDto dto)
        {
            // Only the key is sent; all other DTO fields are ignored by Delete.
            var parameters = new List<IDataParameter>();
                parameters.Add(new DataParameter("Id", dto.Id));


            return ExecuteNonQuery("ip_MediaChannelLinkDelete", parameters);
        }

        #endregion

        /// <summary>
        /// channelIdList travels as a single string parameter. Nothing in this method splits or
        /// checks it. The result is the boolean from ExecuteNonQuery.
        /// </summary>
        public bool MediaChannelLinkMultiChannelUpdate(int mediaId, string channelIdList, int createdUserId)
        {
            var parameters = new List<IDataParameter>();
                parameters.Add(new DataParameter("MediaId", mediaId));
                parameters.Add(new DataParameter("ChannelIdList", channelIdList));
                parameters.Add(new DataParameter("CreatedUserId", createdUserId));

            return ExecuteNonQuery("ip_MediaChannelLinkMultiChannelUpdate", parameters);
        }

        /// <summary>
        /// This class takes no proxy argument, unlike the other data access classes in this group,
        /// and it always passes null to the base constructor.
        /// </summary>
        public MediaChannelLinkDao() : base(null) { }
    }
}
