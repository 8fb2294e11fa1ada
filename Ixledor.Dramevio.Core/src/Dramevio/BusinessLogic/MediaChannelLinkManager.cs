/*
 * Manages the links between a media item and its channel list items. It delegates storage to
 * IMediaChannelLinkDao and keeps loaded links in the base manager's Items cache.
 * MediaChannelLinkMultiChannelUpdate first writes the full channel set for a media in one DAO
 * call. It then brings the cache in line by removing dropped links locally and re-reading from the
 * database only when the cache lacks a newly requested channel.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class MediaChannelLinkManager : BaseBusinessObjectManager<IMediaChannelLink, Ixledor.Dramevio.BusinessObjects.MediaChannelLink, IMediaChannelLinkSelectDto, IMediaChannelLinkDto>, IMediaChannelLinkManager
    {
        private readonly IMediaChannelLinkDao _dao;

        public MediaChannelLinkManager()
            : this(new MediaChannelLinkDao(), new MediaChannelLinkAdaptor())
        {
            _dao = (IMediaChannelLinkDao)Dao;
        }

        /// <summary>
        /// All constructors end up here; it also stamps this manager with the MediaChannelLink
        /// table id.
        /// </summary>
        public MediaChannelLinkManager(
            IMediaChannelLinkDao dao, 
            ICommonWorkspaceAdaptor<IMediaChannelLink, IMediaChannelLinkSelectDto, IMediaChannelLinkDto> adapter = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null):
                base(dao, adapter, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.MediaChannelLink;
        }

		public IMediaChannelLink SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

		public ICollection<IMediaChannelLink> Select(int? id, int? mediaId)
        {
            return RunToListAdaptor(() => _dao.Select(id, mediaId));
        }

        public bool IsChannelAssociatedToMedia(int mediaId, int channelLisItemId)
        {
            // Checks only the cached Items, with no database access and no filter on RecordStatus.
            return Items.Any(item => item.MediaId == mediaId && item.MediaChannelListItemId == channelLisItemId);
        }


        public bool MediaChannelLinkMultiChannelUpdate(int mediaId, IList<int> channelIdList, int createdUserId)
        {
            // The channel ids are sent as a single comma-separated string. If the DAO reports
            // failure, the method returns false before the cache is touched.
            if (!_dao.MediaChannelLinkMultiChannelUpdate(mediaId, channelIdList.ConvertIntListToCommaString(), createdUserId))
            {
                return false;
            }

            //cleanup
            var currentChannelLinks = Items.Where(obj => obj.MediaId == mediaId && obj.RecordStatus == RecordStatus.Active).ToList();
            
            // Only active cached links missing from the new list are removed, and only from the
            // cache. Example: with cached active channels [1, 2] and a new list [2, 3], channel 1
            // is dropped here.
            foreach (var link in currentChannelLinks.Where(item => !channelIdList.Contains(item.MediaChannelListItemId)))
            {
                Items.Remove(link);
            }

            //data added
            foreach (var channelId in channelIdList)
            {
                // In that example channel 3 is not cached, so the links for the media are re-read
                // and merged. The break keeps this to one database read however many channels are
                // new.
                if (!currentChannelLinks.Any(item => item.MediaChannelListItemId == channelId))
                {
                    MergeSelectItemsByMediaId(mediaId);
                    break;
                }
            }

            return true;
        }


        private void MergeSelectItemsByMediaId(int mediaId)
        {
            RunToListAdaptorWithMerge(() => _dao.Select(null, mediaId));
        }

        #region BaseManager

        protected override IBaseDataValidator<IMediaChannelLink> GetDataValidator()
        {
            return new MediaChannelLinkValidator(this);
        }
        #endregion
    }
}
