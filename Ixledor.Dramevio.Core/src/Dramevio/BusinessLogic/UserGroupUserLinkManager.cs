/*
 * Manages the links between users and user groups, and answers most lookups by filtering the
 * manager's loaded Items in memory. Only Select goes to the data access object, through the base
 * RunToListAdaptor. UpdateUserGroupLinks compares a wanted set of links with the loaded ones for
 * one user and record type. It queues insert and delete workspaces for the differences and commits
 * them together. After each insert or update, a link marked primary clears the primary flag on
 * that user's other loaded links of the same record type.
 */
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
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class UserGroupUserLinkManager : BaseBusinessObjectManager<IUserGroupUserLink, UserGroupUserLink, IUserGroupUserLinkSelectDto, IUserGroupUserLinkDto>, IUserGroupUserLinkManager
    {
        /// <summary>
        /// Holds the same object the base class keeps as Dao, typed as IUserGroupUserLinkDao so
        /// Select can call its filtered overload.
        /// </summary>
        private readonly IUserGroupUserLinkDao _dao;

        #region constructors

        /// <summary>
        /// Chains with a null data proxy, LoadAll mode and no user proxy; the cast below then
        /// stores the same DAO the chained constructor already set.
        /// </summary>
        public UserGroupUserLinkManager() : this(new UserGroupUserLinkDao(null), new UserGroupUserLinkAdaptor(), ManagerOptionMode.LoadAll, null)
        {
            _dao = (IUserGroupUserLinkDao)Dao;
        }

        public UserGroupUserLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new UserGroupUserLinkDao(dataProxy), new UserGroupUserLinkAdaptor(), managerOptionMode)
        {
            _dao = (IUserGroupUserLinkDao)Dao;
        }

        public UserGroupUserLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new UserGroupUserLinkDao(dataProxy), new UserGroupUserLinkAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IUserGroupUserLinkDao)Dao;
        }

        public UserGroupUserLinkManager(IUserGroupUserLinkDao dao, ICommonWorkspaceAdaptor<IUserGroupUserLink, IUserGroupUserLinkSelectDto, IUserGroupUserLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Every other constructor chains into this one, so this table id applies to all
            // instances.
            TableId = 184;
        }

        #endregion



        public ICollection<IUserGroupUserLink> Select(int? userGroupId = default(int?), int? userId = default(int?))
        {
            // Filtering by group and user happens in the DAO; either argument may be null and is
            // passed through unchanged.
            return RunToListAdaptor(() => _dao.Select(userGroupId, userId), false);
        }

        /// <summary>
        /// Check whether a link for this group and user exists in the manager's items
        /// </summary>
        public bool DoesLinkExist(int groupId, int userId)
        {
            // Looks only at links already loaded into Items, so an unsaved or unloaded link in the
            // database is not seen.
            return Items.Any(obj => (obj.UserId == userId) && (obj.UserGroupId == groupId));
        }

        /// <summary>
        /// Check whether the selected usergroup is part of this user / record type
        /// </summary>
        public bool DoesLinkExist(UserGroupRecordType recordType, int userId)
        {
            return Items.Any(obj => (obj.UserId == userId) && (obj.UserGroupRecordType == recordType));
        }

        public ICollection<IUserGroupUserLink> GetItemsByUserId(int userId)
        {
            // A new collection is returned, but it holds the same link objects as Items, so edits
            // to them show in the manager.
            var userItems = new System.Collections.ObjectModel.Collection<IUserGroupUserLink>();
            foreach (var item in Items)
            {
                if (item.UserId == userId)
                    userItems.Add(item);
            }
            return userItems;
        }

        public ICollection<IUserGroupUserLink> GetTeamLeaderItemsForRecordType(UserGroupRecordType recordType)
        {
            var teamLeaderItems = new System.Collections.ObjectModel.Collection<IUserGroupUserLink>();
            foreach (var item in Items)
            {
                if (item.UserGroupRecordType == recordType && item.IsLeader) teamLeaderItems.Add(item);
            }
            return teamLeaderItems;
        }

        public ICollection<IUserGroupUserLink> GetTeamLeadersForUserById(int userId)
        {
            var teamLeaderLinks = new System.Collections.ObjectModel.Collection<IUserGroupUserLink>();

            // For every record type the user has a link in, gathers the leader links of that type
            // from any group. Leaders are deduplicated by UserId, keeping the first link found.
            // Example: the user is in groups g1 and g2 of type A, and L leads both; L's g1 link is
            // added and the g2 link is skipped.
            var userLinksForUser = GetItemsByUserId(userId);
            foreach (var userLink in userLinksForUser)
            {
                var teamLeaders = GetTeamLeaderItemsForRecordType(userLink.UserGroupRecordType);
                foreach (var teamLeader in teamLeaders)
                {
                    var match = false;
                    foreach (var link in teamLeaderLinks)
                    {
                        if (link.UserId == teamLeader.UserId)
                        {
                            match = true; // indicate that this user is already in the list, so will not be added again 
                            break;
                        }
                    }
                    if (!match) teamLeaderLinks.Add(teamLeader);
                }
            }
            return teamLeaderLinks;
        }

        /// <summary>
        /// Returns the first loaded link with this group and user, or null if there is none;
        /// ItemByUserAndGroupId below does the same search.
        /// </summary>
        public IUserGroupUserLink GetUserLinkByGroupAndUserId(int userGroupId, int userId)
        {
            foreach (var item in Items)
            {
                if (item.UserGroupId == userGroupId && item.UserId == userId)
                    return item;
            }
            return null;
        }

        public IEnumerable<IUserGroupUserLink> GetUserLinksByRecordTypeAndUser(UserGroupRecordType recordType, int userId, bool isLeader = false)
        {
            var filteredUserList = new System.Collections.ObjectModel.Collection<IUserGroupUserLink>();

            var userItems = GetItemsByUserId(userId);
            foreach (var userItem in userItems)
            {
                if (userItem.UserGroupRecordType == recordType)
                {
                    // isLeader false means no leader filter at all, not non-leaders only; true
                    // keeps only leader links.
                    if (!isLeader) filteredUserList.Add(userItem);
                    else if (userItem.IsLeader) filteredUserList.Add(userItem);
                }

            }
            return filteredUserList;
        }

        public bool UpdateUserGroupLinks(int userId, UserGroupRecordType recordType, IEnumerable<IUserGroupUserLink> userGroupUserLinks)
        {
            // Both lists are built once so the comparisons below don't re-enumerate the input or
            // Items. Links are matched on UserId plus UserGroupId, not Id.
            var changedItems = userGroupUserLinks.ToList();
            var currentItems = Items.Where(x => x.UserId == userId &&
                                                x.UserGroupRecordType == recordType)
                                                .ToList();

            // Example: loaded groups {g1, g2} and wanted {g2, g3} queue an insert for g3 and a
            // delete for g1, while g2 is left untouched.
            var addedItems = changedItems.Where(x => !currentItems.Any(y => x.UserId == y.UserId && x.UserGroupId == y.UserGroupId))
                                                    .ToList();

            var deletedItems = currentItems.Where(x => !changedItems.Any(y => x.UserId == y.UserId && x.UserGroupId == y.UserGroupId))
                                                    .ToList();

            foreach (var addedItem in addedItems)
            {
                CreateWorkSpaceForInsert(addedItem);
            }

            foreach (var deletedItem in deletedItems)
            {
                CreateWorkSpaceForDelete(deletedItem);
            }


            // Inserts and deletes are committed in one call, and its result is the method's
            // result.
            return CommitAll(true);
        }

        /// <summary>
        /// Check whether the new IUserGroupUserLink is a duplicate before you inert it
        /// </summary>
        public bool IsDuplicate(IUserGroupUserLink item)
        {
            foreach (var linkItem in Items)
            {
                // Skipping the entry with the same Id means an existing link being edited is not
                // reported as a duplicate of itself.
                if (linkItem.Id != item.Id && linkItem.UserId == item.UserId && linkItem.UserGroupId == item.UserGroupId) return true;
            }
            return false;
        }

        public int GetMemberCount(int userGroupId, bool onlyActive)
        {
            var memberCount = 0;
            foreach (var item in Items)
            {
                if (item.UserGroupId == userGroupId)
                {
                    // With onlyActive false every link in the group counts; with true only links
                    // whose IsActive is set count.
                    if (!onlyActive) memberCount++;
                    else if (item.IsActive) memberCount++;
                }
            }
            return memberCount;
        }

        public IUserGroupUserLink ItemByUserAndGroupId(int userGroupId, int userId)
        {
            foreach (var item in Items)
            {
                if (userGroupId == item.UserGroupId && userId == item.UserId) return item;
            }

            return null;
        }

        public ICollection<IUserGroupUserLink> GetLinksAssociatedToUserAndType(UserGroupRecordType recordType, int userId)
        {
            // Returns the links of every user in the groups this user belongs to for the record
            // type, not just the user's own links. Example: the user is in g1 of type A, and g1
            // also holds u2; both g1 links are returned.
            var linksAssociatedToUserAndType = new System.Collections.ObjectModel.Collection<IUserGroupUserLink>();

            // Find the group ids assoicated to a user and type.
            var userGroupIds = Items.Where(obj => (obj.UserId == userId) && (obj.UserGroupRecordType == recordType)).Select(obj => obj.UserGroupId).Distinct().ToList();
            // If the user has no link of this type, the empty collection is returned.
            if (userGroupIds.Count == 0)
            {// No results, so return empty results.
                return linksAssociatedToUserAndType;
            }
            else
            {
                // Step through the group IDs and get all the links associated for each.
                foreach (var userGroupId in userGroupIds)
                {
                    foreach (var link in Items)
                    {
                        if (link.UserGroupId == userGroupId && !linksAssociatedToUserAndType.Contains(link)) linksAssociatedToUserAndType.Add(link);
                    }
                }
                return linksAssociatedToUserAndType;
            }
        }

        protected override IBaseDataValidator<IUserGroupUserLink> GetDataValidator()
        {
            return new UserGroupUserLinkValidator(this);
        }

        protected override bool AfterInsert(IUserGroupUserLinkDto dto, IUserGroupUserLink item)
        {
            // Runs before the base AfterInsert, so a new primary link clears the other flags
            // before the base hook's result is returned.
            UpdateIsPrimary(item);

            return base.AfterInsert(dto, item);
        }

        protected override bool AfterUpdate(IUserGroupUserLinkDto dto, IUserGroupUserLink item)
        {
            // Unlike AfterInsert, this does not call the base hook and always reports success.
            UpdateIsPrimary(item);

            return true;
        }

        private void UpdateIsPrimary(IUserGroupUserLink link)
        {
            // A link that is not primary changes nothing, so other links keep their primary flags.
            if (link.IsPrimary)
            {
                var links = Items.Where(userLink => userLink.UserGroupRecordType == link.UserGroupRecordType && userLink.UserId == link.UserId);
                foreach (var userLink in links)
                {
                    userLink.IsPrimary = false;
                }

                // The loop above may include this link itself among Items and clear its flag, so
                // it is set back to true afterwards.
                link.IsPrimary = true;
            }
        }
    }
}
