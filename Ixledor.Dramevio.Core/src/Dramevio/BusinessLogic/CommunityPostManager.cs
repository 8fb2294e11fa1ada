using System;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    using Ixledor.Common.Interfaces;
    using Ixledor.Common.Interfaces.Adaptors;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Interfaces.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Managers;
    using Ixledor.Dramevio.Adaptors;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Validators;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Business object manager for CommunityPost
    /// </summary>
    public class CommunityPostManager : BaseBusinessObjectManager<ICommunityPost, CommunityPost, ICommunityPostSelectDto, ICommunityPostDto>, ICommunityPostManager
    {
        /// <summary>
        /// DAO for this manager
        /// </summary>
        private readonly ICommunityPostDao _dao;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityPostManager"/> class.
        /// </summary>
        public CommunityPostManager() : this(new CommunityPostDao(), new CommunityPostAdaptor())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityPostManager"/> class.
        /// </summary>
        /// <param name="dataProxy">Data proxy used to create the dao</param>
        /// <param name="managerOptionMode">Options to restrict this manager's usage</param>
        public CommunityPostManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new CommunityPostDao(dataProxy), new CommunityPostAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityPostManager"/> class.
        /// </summary>
        /// <param name="userProxy">User proxy used to create the dao</param>
        /// <param name="dataProxy">Data proxy used to create the dao</param>
        /// <param name="managerOptionMode">Options to restrict this manager's usage</param>
        public CommunityPostManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new CommunityPostDao(dataProxy), new CommunityPostAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityPostManager"/> class.
        /// </summary>
        /// <param name="dao">Data access object for this manager</param>
        /// <param name="adaptor">Adaptor to process all items to and from data dtos</param>
        /// <param name="managerOptionMode">Options to restrict this manager's usage</param>
        /// <param name="userProxy">User proxy.</param>
        public CommunityPostManager(ICommunityPostDao dao, ICommonWorkspaceAdaptor<ICommunityPost, ICommunityPostSelectDto, ICommunityPostDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // This keeps the post-specific DAO for the multi-set select, super insert and soft
            // delete calls below.
            _dao = dao;
            // This sets the table id the base manager uses for this business object.
            TableId = (int)DramevioTableId.CommunityPost;
        }

        /// <summary>
        /// Selects many items from the system for the given Id''s
        /// </summary>
        /// <param name="idList">List of Id''s for the items being selected</param>
        /// <returns>SelectDto instance will all requested items</returns>
        public ICommunityPostDataHash SelectData(IEnumerable<int> idList)
        {
            // One DAO call returns four XML result sets: posts, links, reactions and documents.
            // They are mapped separately and built into a single hash.
            var data = _dao.SelectData(ListHelper.ConvertIntListToCommaString(idList));

            // A null result is treated as a load failure rather than as empty data, so callers
            // never receive a null hash.
            if (data == null)
            {
                throw new Exception("Community post data failed to load");
            }

            // Documents are mapped to the shared IDocument type, not to a post-specific type.
            return CommunityPostDataHash.CreateHash(new CommunityPostData()
            {
                CommunityPosts = XmlDataHelper.MapXmlData<ICommunityPost>(data.CommunityPostData),
                CommunityPostLinks = XmlDataHelper.MapXmlData<ICommunityPostLink>(data.CommunityPostLinkData),
                CommunityPostReactions = XmlDataHelper.MapXmlData<ICommunityPostReaction>(data.CommunityPostReactionData),
                CommunityPostDocuments = XmlDataHelper.MapXmlData<IDocument>(data.CommunityPostDocumentData)
            });
        }

        /// <summary>
        /// Selects all community posts
        /// </summary>
        /// <param name="recordAreaType">Record area to restrict to</param>
        /// <param name="changesAfterDateTime">How old should the changes be?</param>
        /// <param name="includeOldPosts">Should we include posts older than the last updated ones</param>
        /// <param name="userId">User ID being requested by</param>
        /// <returns>Community post data for the given parameters</returns>
        public ICommunityPostDataHash SelectData(CommunityPostArea? recordAreaType, DateTime beforeDateTime, DateTime? changesAfterDateTime, bool includeOldPosts, int? userId, int maximumPosts = 10)
        {
            // The nullable area is passed as a nullable byte, so a null area reaches the DAO as
            // null. maximumPosts defaults to 10 and goes to the DAO unchanged.
            var data = _dao.SelectData(recordAreaType == null ? null : (byte?)recordAreaType.Value, beforeDateTime, changesAfterDateTime, includeOldPosts, userId, maximumPosts);

            // Same failure rule as the id-based overload: null data raises an exception instead of
            // giving an empty result.
            if (data == null)
            {
                throw new Exception("Community post data failed to load");
            }

            return CommunityPostDataHash.CreateHash(new CommunityPostData()
            {
                CommunityPosts = XmlDataHelper.MapXmlData<ICommunityPost>(data.CommunityPostData),
                CommunityPostLinks = XmlDataHelper.MapXmlData<ICommunityPostLink>(data.CommunityPostLinkData),
                CommunityPostReactions = XmlDataHelper.MapXmlData<ICommunityPostReaction>(data.CommunityPostReactionData),
                CommunityPostDocuments = XmlDataHelper.MapXmlData<IDocument>(data.CommunityPostDocumentData)
            });
        }

        /// <summary>
        /// Override for the super insert DAO method.
        /// </summary>
        /// <param name="createdUserId">Created user ID for the</param>
        /// <param name="recordAreaType">Record area, used to define which property this item belongs to</param>
        /// <param name="parentCommunityPostId">The parent post ID, if this is a reply to a parent ID</param>
        /// <param name="postedByUserId">The user that posted this</param>
        /// <param name="categoryListItemId">The category ID of this post, a list item, can be 0</param>
        /// <param name="text">Text of the post</param>
        /// <param name="communityPostLinkXmlData">XML data link for this post</param>
        /// <returns>The new ID for the post</returns>
        public int SuperInsert(int createdUserId, CommunityPostArea recordAreaType, int? parentCommunityPostId, int postedByUserId, int categoryListItemId, string text, IEnumerable<ICommunityPostLink> communityPostLinkXmlData)
        {
            // The area is sent as its byte value and the links as one XML SQL parameter, so the
            // post and its links are written by a single DAO call that returns the new post id.
            return _dao.SuperInsert(createdUserId, (byte)recordAreaType, parentCommunityPostId, postedByUserId, categoryListItemId, text, XmlParameterHelper.ToXmlSqlParameter(communityPostLinkXmlData));
        }

        /// <summary>
        /// Marks soft delete posts as deleted
        /// </summary>
        /// <returns>True if run was successful</returns>
        public bool DeleteSoftDeletes()
        {
            // The true or false result comes straight from the DAO, with nothing added here.
            return _dao.DeleteSoftDeletes();
        }

        /// <summary>
        /// Gets the data validator for the business object
        /// </summary>
        /// <returns>Data validator specific to the business object</returns>
        protected override IBaseDataValidator<ICommunityPost> GetDataValidator()
        {
            // A new validator is made per call and given this manager.
            return new CommunityPostValidator(this);
        }
    }
}
