/*
 * Coordinates community posts: it loads them with their links, reactions and documents into view
 * nodes, and saves, edits, pins, likes and deletes them. Lower-level managers for posts, links and
 * reactions are created lazily over the same user proxy, data proxy and option mode. Creating and
 * editing both go through SavePost, which commits the post first and then adds its audience links,
 * record links, hyperlink, image and attachments inside a transaction. Loading a feed also records
 * in the user settings when the feed was last loaded, so the next load can report whether newer
 * posts exist.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;

    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Lib.Extensions;
    using Ixledor.Common.Lib.Infrastructure;
    using Ixledor.Common.Managers;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Services;
    using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Documents;

    public class CommunityPostSuperManager : BaseSuperManager, ICommunityPostSuperManager
    {
        #region Fields

        /// <summary>
        /// Backing fields for the lazily created managers; each stays null until its property is
        /// first read, and is then reused for the life of this instance.
        /// </summary>
        private ICommunityPostLinkManager _communityPostLinkManager;

        private ICommunityPostManager _communityPostManager;

        private ICommunityPostReactionManager _communityPostReactionManager;

        private ISearchGlobalManager _searchGlobalManager;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Leaves ManagerOptionMode to the base class, while the other constructor passes it
        /// explicitly; the lazily created managers are built with whichever mode the base class
        /// ends up holding.
        /// </summary>
        public CommunityPostSuperManager(
            IDocumentSuperManager documentSuperManager,
            IDramevioImageCacheService imageCacheService,
            IListItemManager listItemManager,
            IUserManager userManager,
            IUserSettingManager userSettingManager,
            IUserProxy userProxy = null,
            IDataProxy dataProxy = null)
            : base(userProxy, dataProxy)
        {
            this.DocumentSuperManager = documentSuperManager;
            this.ImageCacheService = imageCacheService;
            this.ListItemManager = listItemManager;
            this.UserManager = userManager;
            this.UserSettingManager = userSettingManager;
        }

        public CommunityPostSuperManager(
            IDocumentSuperManager documentSuperManager,
            IDramevioImageCacheService imageCacheService,
            IListItemManager listItemManager,
            IUserManager userManager,
            IUserSettingManager userSettingManager,
            IUserProxy userProxy,
            IDataProxy dataProxy,
            ManagerOptionMode? managerOptionMode)
            : base(userProxy, dataProxy, managerOptionMode)
        {
            this.DocumentSuperManager = documentSuperManager;
            this.ImageCacheService = imageCacheService;
            this.ListItemManager = listItemManager;
            this.UserManager = userManager;
            this.UserSettingManager = userSettingManager;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Built on first access with this instance's proxies and option mode, so every call made
        /// through this property uses the same manager.
        /// </summary>
        public ICommunityPostLinkManager CommunityPostLinkManager => this._communityPostLinkManager ??
                                                                     (this._communityPostLinkManager =
                                                                         new CommunityPostLinkManager(this.UserProxy, this.DataProxy, this.ManagerOptionMode));

        public ICommunityPostManager CommunityPostManager => this._communityPostManager ?? (this._communityPostManager = new CommunityPostManager(
                                                                 this.UserProxy,
                                                                 this.DataProxy,
                                                                 this.ManagerOptionMode));

        public ICommunityPostReactionManager CommunityPostReactionManager => this._communityPostReactionManager ??
                                                                             (this._communityPostReactionManager = new CommunityPostReactionManager(
                                                                                 this.UserProxy,
                                                                                 this.DataProxy,
                                                                                 this.ManagerOptionMode));

        public IDocumentSuperManager DocumentSuperManager { get; }

        /// <summary>
        /// False until the feed overload of Load runs; after that it reflects only the most recent
        /// such call.
        /// </summary>
        public bool HasNewPostSinceLastLoad { get; private set; }

        public IUserManager UserManager { get; }

        public IUserSettingManager UserSettingManager { get; }

        #endregion

        #region Properties

        private IDramevioImageCacheService ImageCacheService { get; }

        /// <summary>
        /// Looked up again through the list item manager on every read rather than cached; SavePost
        /// uses it as the category for ordinary attachments.
        /// </summary>
        private int ListItemCommunityPostAttachmentId => this.ListItemManager.GetSpecialDocumentCategoryId(DocumentType.CommunityPostAttachment);

        /// <summary>
        /// Category id given to the post's single posted image, which keeps it apart from ordinary
        /// attachments of the same post.
        /// </summary>
        private int ListItemCommunityPostImageId => this.ListItemManager.GetSpecialDocumentCategoryId(DocumentType.CommunityPostImage);

        private IListItemManager ListItemManager { get; }

        /// <summary>
        /// Taken from the IoC container on first use rather than passed to the constructor, and
        /// cached after that.
        /// </summary>
        private ISearchGlobalManager SearchGlobalManager => this._searchGlobalManager ?? (this._searchGlobalManager = IoC.Resolve<ISearchGlobalManager>());

        #endregion

        #region Public Methods and Operators

        public bool CreatePost(IWorkspace<ICommunityPost> workspace, ICommunityPostInput finalInput)
        {
            // Only a workspace in insert mode may create a post; updates must go through
            // UpdatePost, which first works out what was removed.
            if (workspace.Mode != WorkspaceAction.Insert)
            {
                throw new NotSupportedException();
            }

            // SavePost opens its own transaction with Required as well, so when the helper uses an
            // ambient scope, the post and its links are written in one unit.
            return this.ExecuteIntoTransaction(
                () =>
                    {
                        if (!this.SavePost(workspace, finalInput))
                        {
                            return false;
                        }

                        return true;
                    },
                TransactionScopeOption.Required,
                IsolationLevel.ReadCommitted,
                nameof(this.CreatePost));
        }

        /// <summary>
        /// Sets only the scalar parts of a node; the image and its bytes come from the preloaded
        /// data hash, so this makes no per-post queries for them.
        /// </summary>
        public void FillCommunityPost(ICommunityPostDataHash communityPostDataHash, ICommunityPostNode postNode, ICommunityPost communityPost)
        {
            postNode.CategoryListItem = this.GetCategoryListItem(communityPost);
            postNode.CommunityPost = communityPost;
            postNode.PostedImage = this.GetPostedImage(communityPostDataHash, communityPost);
            postNode.PostedImageBytes = this.GetPostedImageBytes(communityPostDataHash, communityPost);
        }

        /// <summary>
        /// Adds to the node's Attachments, LinkRecords and Reactions without clearing them first,
        /// so it expects a fresh node; a second call on the same node would add duplicate entries.
        /// </summary>
        public void FillCommunityPostNode(ICommunityPostDataHash communityPostDataHash, ICommunityPostNode parent, ICommunityPost communityPost)
        {
            this.FillCommunityPost(communityPostDataHash, parent, communityPost);
            this.FillAttachments(communityPostDataHash, communityPost, parent.Attachments);
            this.FillCommunityPostLinks(communityPostDataHash, communityPost, parent);
            this.FillCommunityPostReactions(communityPostDataHash, communityPost, parent);
        }

        public ICommunityPostDataHash Load(params int[] idList)
        {
            return this.CommunityPostManager.SelectData(idList);
        }

        /// <summary>
        /// Loads a page of the feed for the current user from StaticUserProxy, not from this
        /// instance's user, and updates the stored last-load time as a side effect.
        /// </summary>
        public ICommunityPostDataHash Load(
            CommunityPostArea? recordAreaType,
            ICommunityPostStatus postStatus,
            bool includeOldPosts,
            int maximumPosts = 10)
        {
            var result = this.CommunityPostManager.SelectData(
                recordAreaType,
                postStatus.BeforeDateTime,
                postStatus.ChangesAfterDateTime,
                includeOldPosts,
                StaticUserProxy.UserProxy.User.Id,
                maximumPosts);

            // The stored time is read before it is overwritten a few lines down; a user who has
            // never loaded the feed compares against DateTime.MinValue, so any dated post counts
            // as new.
            var lastLoaded = this.UserSettingManager.LastCommunityPostLoadedDateTime ?? DateTime.MinValue;
            // CreatedDateTime is nullable, so Max gives null when the query returns no posts: an
            // empty feed has no new post and the last-load time is still updated.
            var lastCreatedPost = result.CommunityPosts.Max(i => i.CreatedDateTime);

            // Example: stored last load 10:00 and newest returned post created 10:05 give true; a
            // newest post at 09:59 gives false.
            this.HasNewPostSinceLastLoad = lastCreatedPost > lastLoaded;

            // The stored time becomes the caller's CurrentDateTime rather than the newest post's
            // time, and it is written even when nothing new was found.
            this.UserSettingManager.LastCommunityPostLoadedDateTime = postStatus.CurrentDateTime;

            return result;
        }

        /// <summary>
        /// Runs lazily through yield, so no search call is made until the result is enumerated.
        /// Records are grouped by table, giving one SelectBasic call per table; for example (table
        /// 5, id 1), (5, 2), (7, 3) cause two calls, one for ids 1 and 2 and one for id 3.
        /// </summary>
        public IEnumerable<ICommunityPostLink> LoadCommunityPostLink(IList<ITableRecordId> linkRecords)
        {
            foreach (var linkRecordGroup in linkRecords.GroupBy(g => g.TableId))
            {
                var searches = this.SearchGlobalManager.SelectBasic(linkRecordGroup.Key, linkRecordGroup.Select(i => i.RecordId));
                foreach (var search in searches)
                {
                    yield return new CommunityPostLink(search);
                }
            }
        }

        public bool MarkToDelete(ICommunityPost communityPost)
        {
            // The post manager builds the workspace for the mark-to-delete change; success is just
            // the result of its Commit.
            return this.CommunityPostManager.CreateWorkSpaceForMarkToDelete(communityPost).Commit();
        }

        public void RefreshPostNode(
            ICommunityPostNode postNode,
            ICommunityPost post,
            ICommunityPostInput input,
            ICommunityPostNode parentNode = null)
        {
            // Refresh runs first so the category, post and image bytes set below replace whatever
            // it assigned. Unlike FillCommunityPost, the image bytes come from the input's
            // PostedImage and not from a data hash.
            postNode.Refresh(input, parentNode);
            postNode.CategoryListItem = this.GetCategoryListItem(post);
            postNode.CommunityPost = post;
            postNode.PostedImageBytes = this.GetPostedImageBytes(post, input.PostedImage);
        }

        public bool ToggleLike(ICommunityPostNode node)
        {
            // The node's cached reaction is used when present; otherwise the current user's
            // reaction is read from the database and cached on the node before it is changed.
            var reaction = node.CurrentUserReaction;
            if (reaction == null)
            {
                reaction = this.CommunityPostReactionManager.Select(node.CommunityPost.Id, this.User.Id)?.FirstOrDefault();
                node.CurrentUserReaction = reaction;
            }

            IWorkspace<ICommunityPostReaction> workSpace;
            if (reaction == null)
            {
                // A first like becomes a new record. RootCommunityPostId is the parent post's id
                // when the node is a reply, otherwise the post's own id.
                reaction = new CommunityPostReaction
                               {
                                   CommunityPostId = node.CommunityPost.Id,
                                   ReactionType = CommunityPostReactionType.Like,
                                   ReactionUserId = this.User.Id,
                                   ReactionUserFirstName = this.User.FirstName,
                                   ReactionUserLastName = this.User.LastName,
                                   RecordAreaType = node.RecordAreaType,
                                   RootCommunityPostId = node.CommunityPost.ParentCommunityPostId ?? node.CommunityPost.Id
                               };
                workSpace = this.CommunityPostReactionManager.CreateWorkSpaceForInsert(reaction);
            }
            else
            {
                // An existing reaction alternates: Nothing becomes Like, and any other type
                // becomes Nothing. Nothing is stored as a Deleted record and Like as Active, so an
                // unlike soft-deletes the row and a later like revives it.
                reaction.ReactionType = reaction.ReactionType == CommunityPostReactionType.Nothing
                                            ? CommunityPostReactionType.Like
                                            : CommunityPostReactionType.Nothing;
                reaction.RecordStatus = reaction.ReactionType == CommunityPostReactionType.Nothing
                                            ? RecordStatus.Deleted
                                            : RecordStatus.Active;
                workSpace = this.CommunityPostReactionManager.CreateWorkSpaceForModification(reaction);
            }

            var result = workSpace.Commit();
            // The node's reaction list is changed only after a successful commit: it loses the
            // reaction on an unlike and gets it at the front on a like, matching how
            // FillCommunityPostReactions puts the current user's reaction first.
            if (result)
            {
                node.CurrentUserReaction = reaction;
                if (reaction.ReactionType == CommunityPostReactionType.Nothing && node.Reactions.Contains(reaction))
                {
                    node.Reactions.Remove(reaction);
                    return result;
                }
                if (reaction.ReactionType == CommunityPostReactionType.Like && !node.Reactions.Contains(reaction))
                {
                    node.Reactions.Insert(0, reaction);
                }
            }

            return result;
        }

        public bool TogglePin(ICommunityPostNode node)
        {
            // The new value is worked out from the node's current state before the workspace is
            // built, and the node's IsPinned is changed only if the commit succeeds.
            var isPinned = !node.CommunityPost.IsPinned;
            var workSpace = this.CommunityPostManager.CreateWorkSpaceForModification(node.CommunityPost);
            workSpace.Item.IsPinned = isPinned;
            var result = workSpace.Commit();
            if (result)
            {
                node.CommunityPost.IsPinned = isPinned;
            }

            return result;
        }

        public bool UpdatePost(
            IWorkspace<ICommunityPost> workspace,
            ICommunityPostInput initialInput,
            ICommunityPostInput finalInput)
        {
            // Only a workspace in update mode is accepted; new posts go through CreatePost.
            if (workspace.Mode != WorkspaceAction.Update)
            {
                throw new NotSupportedException();
            }

            // Compares the input as loaded with the input as edited; removed items are deleted
            // below, and only newly added items are passed to SavePost for insertion.
            var deletedInput = CommunityPostInput.GetDeletedInput(initialInput, finalInput);
            var insertedInput = CommunityPostInput.GetInsertedInput(initialInput, finalInput);

            return this.ExecuteIntoTransaction(
                () =>
                    {
                        // Each deleted collection may be null and is skipped when it is, while
                        // SavePost loops over the inserted collections without null checks, so
                        // those must be non-null.
                        if (deletedInput.AudienceGroupLinks != null)
                        {
                            foreach (var audienceLink in deletedInput.AudienceGroupLinks)
                            {
                                this.CommunityPostLinkManager.CreateWorkSpaceForDelete(audienceLink).Commit();
                            }
                        }

                        if (deletedInput.AudienceUserLinks != null)
                        {
                            foreach (var audienceLink in deletedInput.AudienceUserLinks)
                            {
                                this.CommunityPostLinkManager.CreateWorkSpaceForDelete(audienceLink).Commit();
                            }
                        }

                        if (deletedInput.LinkRecords != null)
                        {
                            foreach (var linkRecord in deletedInput.LinkRecords)
                            {
                                this.CommunityPostLinkManager.CreateWorkSpaceForDelete(linkRecord).Commit();
                            }
                        }

                        if (deletedInput.HyperLink != null)
                        {
                            this.CommunityPostLinkManager.CreateWorkSpaceForDelete(deletedInput.HyperLink).Commit();
                        }

                        // Removes the old image from this post only; DocumentSuperManager decides
                        // whether to delete the document or just drop the link. Each removed item
                        // must carry a DocumentId.
                        if (deletedInput.PostedImage != null)
                        {
                            this.DeleteOrUnlinkDocument(
                                workspace.Item.Id,
                                deletedInput.PostedImage);
                        }

                        if (deletedInput.Attachments != null)
                        {
                            this.DeleteOrUnlinkDocuments(
                                workspace.Item.Id,
                                deletedInput.Attachments);
                        }

                        // Runs after all deletions, so a replaced image or hyperlink is removed
                        // before its new value is inserted and saved with the post.
                        if (!this.SavePost(workspace, insertedInput))
                        {
                            return false;
                        }

                        return true;
                    },
                TransactionScopeOption.Required,
                IsolationLevel.ReadCommitted,
                nameof(this.UpdatePost));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Attaches a new file, or links an existing document, with a primary link to the post's
        /// record in the CommunityPosts table.
        /// </summary>
        private bool CreateCommunityPostAttachment(int communityPostId, int categoryListItemId, IFileAttachment fileAttachment)
        {
            var document = this.DocumentSuperManager.AttachNewOrLinkDocument(
                categoryListItemId,
                fileAttachment,
                new List<ITableRecordId>
                    {
                        new TableRecordId
                            {
                                TableId = DramevioTableId.CommunityPosts,
                                RecordId = communityPostId,
                                IsPrimary = true
                            }
                    }
            );

            // On success, the new document and file ids are written back into the caller's
            // attachment object; a null document means failure, and the attachment is then left
            // unchanged.
            if (document != null)
            {
                fileAttachment.DocumentId = document.Id;
                fileAttachment.DocumentFileId = document.DocumentFileId;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true for an empty list. Otherwise All stops at the first attachment that fails,
        /// so the ones after it are never attempted and false is returned.
        /// </summary>
        private bool CreateCommunityPostAttachments(int communityPostId, int categoryListItemId, IList<IFileAttachment> fileAttachments)
        {
            if (fileAttachments.Count == 0)
            {
                return true;
            }

            return fileAttachments.All(fileAttachment => this.CreateCommunityPostAttachment(communityPostId, categoryListItemId, fileAttachment));
        }

        /// <summary>
        /// Works only on attachments that already exist as documents. One without a DocumentId
        /// makes it throw ArgumentNullException, named after the attachment parameter.
        /// </summary>
        private bool DeleteOrUnlinkDocument(int communityPostId, IFileAttachment fileAttachment)
        {
            if (fileAttachment.DocumentId == null)
            {
                throw new ArgumentNullException(nameof(fileAttachment));
            }

            return this.DocumentSuperManager.DeleteOrUnlinkDocument(
                fileAttachment.DocumentId.Value,
                DramevioTableId.CommunityPosts,
                communityPostId);
        }

        /// <summary>
        /// Returns true for an empty list, and All stops at the first document that cannot be
        /// removed.
        /// </summary>
        private bool DeleteOrUnlinkDocuments(int communityPostId, IList<IFileAttachment> fileAttachments)
        {
            if (fileAttachments.Count == 0)
            {
                return true;
            }

            return fileAttachments.All(fileAttachment => this.DeleteOrUnlinkDocument(communityPostId, fileAttachment));
        }

        private IListItem GetCategoryListItem(ICommunityPost communityPost)
        {
            return this.ListItemManager.ItemById(communityPost.CategoryListItemId);
        }

        /// <summary>
        /// Returns null when the data hash holds no image for this post.
        /// </summary>
        private IFileAttachment GetPostedImage(ICommunityPostDataHash communityPostDataHash, ICommunityPost communityPost)
        {
            return communityPostDataHash.GetCommunityPostImage(communityPost.Id)?.ToFileAttachment();
        }

        /// <summary>
        /// Returns null when the post has no image or the image has no file id. When the file date
        /// is missing, the current time is passed to the image cache instead.
        /// </summary>
        private byte[] GetPostedImageBytes(ICommunityPostDataHash communityPostDataHash, ICommunityPost communityPost)
        {
            var hasImagePost = communityPostDataHash.GetCommunityPostImage(communityPost.Id);
            if (hasImagePost == null || hasImagePost.DocumentFileId == null)
            {
                return null;
            }

            return this.ImageCacheService.GetImageBytes(
                DramevioTableId.CommunityPosts,
                communityPost.Id,
                hasImagePost.DocumentFileId.Value,
                hasImagePost.FileDateTime ?? DateTime.Now);
        }

        private byte[] GetPostedImageBytes(ICommunityPost communityPost, IFileAttachment fileAttachment)
        {
            // The lifted comparison is false for a null attachment, a null file id, or a file id
            // of zero or less, and all of these give null.
            if (fileAttachment?.DocumentFileId > 0)
            {
                return this.ImageCacheService.GetImageBytes(
                    DramevioTableId.CommunityPosts,
                    communityPost.Id,
                    fileAttachment.DocumentFileId.Value,
                    fileAttachment.OriginalFileDateTime ?? DateTime.Now);
            }

            return null;
        }

        private void FillAttachments(
            ICommunityPostDataHash communityPostDataHash,
            ICommunityPost communityPost,
            IList<IFileAttachment> attachments)
        {
            // Only documents with Active status become attachments; documents with any other
            // status are left out of the node.
            var documents = communityPostDataHash.GetCommunityPostDocuments(communityPost.Id)
                .Where(i => i.RecordStatus == RecordStatus.Active);
            foreach (var document in documents)
            {
                attachments.Add(document.ToFileAttachment());
            }
        }

        private void FillCommunityPostLinks(
            ICommunityPostDataHash communityPostDataHash,
            ICommunityPost communityPost,
            ICommunityPostNode postNode)
        {
            // Active links are split by kind: audience links to groups, audience links to users,
            // the first hyperlink only, and record links, which are added to the node's existing
            // list. Audience links to any other table fit no category and do not appear on the
            // node.
            var links = communityPostDataHash.GetCommunityPostLinks(communityPost.Id).Where(i => i.RecordStatus == RecordStatus.Active)
                .ToList();
            postNode.AudienceGroupLinks = links.Where(
                    i => i.LinkType == CommunityPostLinkType.Audience && i.AssociatedTableId == DramevioTableId.Groups)
                .ToList();
            postNode.AudienceUserLinks = links.Where(
                    i => i.LinkType == CommunityPostLinkType.Audience && i.AssociatedTableId == DramevioTableId.Users)
                .ToList();
            postNode.HyperLink = links.FirstOrDefault(i => i.LinkType == CommunityPostLinkType.Hyperlink);
            foreach (var linkItem in links.Where(i => i.LinkType == CommunityPostLinkType.DramevioRecord))
            {
                postNode.LinkRecords.Add(linkItem);
            }
        }

        private void FillCommunityPostReactions(
            ICommunityPostDataHash communityPostDataHash,
            ICommunityPost communityPost,
            ICommunityPostNode postNode)
        {
            // The current user's reaction is searched among all reactions whatever their status or
            // type, so ToggleLike can later reuse a Deleted or Nothing row instead of inserting a
            // second one.
            var currentUserReaction = communityPostDataHash.GetCommunityPostReactions(communityPost.Id)
                .FirstOrDefault(i => i.ReactionUserId == this.User.Id);
            postNode.CurrentUserReaction = currentUserReaction;

            // The current user's reaction is left out here and added separately below, so it never
            // appears twice. Example: reactions A (other user, Like), B (current user, Like) and C
            // (other user, Nothing) give the list B, A.
            var reactions = communityPostDataHash.GetCommunityPostReactions(communityPost.Id).Where(
                i => i.RecordStatus == RecordStatus.Active && i.ReactionType != CommunityPostReactionType.Nothing
                                                           && i != currentUserReaction);
            postNode.Reactions.AddRange(reactions);

            // An inactive current reaction, or one of type Nothing, stays cached on the node but
            // is not shown in its reaction list.
            if (currentUserReaction == null || currentUserReaction.RecordStatus != RecordStatus.Active
                || currentUserReaction.ReactionType == CommunityPostReactionType.Nothing)
            {
                return;
            }

            postNode.Reactions.Insert(0, currentUserReaction);
        }

        /// <summary>
        /// Saves a post and its related data. The post is committed first because the links and
        /// documents need its id; each of them then returns false at the first failed commit,
        /// leaving earlier writes to the transaction.
        /// </summary>
        private bool SavePost(IWorkspace<ICommunityPost> workspace, ICommunityPostInput postInput)
        {
            return this.ExecuteIntoTransaction(
                () =>
                    {
                        if (!workspace.Commit())
                        {
                            return false;
                        }

                        // The id is read only after Commit, so links inserted for a new post point
                        // at the saved post.
                        var postId = workspace.Item.Id;
                        foreach (var groupLink in postInput.AudienceGroupLinks)
                        {
                            // Post id and link type are always overwritten here, so whatever the
                            // input carried for them is ignored; the same holds for user, record
                            // and hyperlink links below.
                            groupLink.CommunityPostId = postId;
                            groupLink.LinkType = CommunityPostLinkType.Audience;
                            if (!this.CommunityPostLinkManager.CreateWorkSpaceForInsert(groupLink).Commit())
                            {
                                return false;
                            }
                        }

                        foreach (var userLink in postInput.AudienceUserLinks)
                        {
                            userLink.CommunityPostId = postId;
                            userLink.LinkType = CommunityPostLinkType.Audience;
                            if (!this.CommunityPostLinkManager.CreateWorkSpaceForInsert(userLink).Commit())
                            {
                                return false;
                            }
                        }

                        foreach (var linkRecord in postInput.LinkRecords)
                        {
                            linkRecord.CommunityPostId = postId;
                            linkRecord.LinkType = CommunityPostLinkType.DramevioRecord;
                            if (!this.CommunityPostLinkManager.CreateWorkSpaceForInsert(linkRecord).Commit())
                            {
                                return false;
                            }
                        }

                        // A hyperlink is saved only when its URI has non-whitespace text; a null
                        // or blank hyperlink is skipped without failing the save.
                        if (!string.IsNullOrWhiteSpace(postInput.HyperLink?.HyperlinkUri))
                        {
                            postInput.HyperLink.CommunityPostId = postId;
                            postInput.HyperLink.LinkType = CommunityPostLinkType.Hyperlink;
                            if (!this.CommunityPostLinkManager.CreateWorkSpaceForInsert(postInput.HyperLink).Commit())
                            {
                                return false;
                            }
                        }

                        // The posted image is optional and is saved under the image category; the
                        // attachment list below is required and uses the attachment category.
                        if (postInput.PostedImage != null
                            && !this.CreateCommunityPostAttachment(postId, this.ListItemCommunityPostImageId, postInput.PostedImage))
                        {
                            return false;
                        }

                        if (!this.CreateCommunityPostAttachments(postId, this.ListItemCommunityPostAttachmentId, postInput.Attachments))
                        {
                            return false;
                        }

                        return true;
                    },
                TransactionScopeOption.Required,
                IsolationLevel.ReadCommitted,
                nameof(this.SavePost));
        }

        #endregion
    }
}
