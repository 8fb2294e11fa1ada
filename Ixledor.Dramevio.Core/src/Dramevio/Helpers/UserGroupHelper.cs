/*
 * Answers membership questions between users and teams, user groups and access groups, using
 * static state shared by the whole process. Managers are resolved through IoC on first use, and
 * the link list is copied once into a snapshot. Per-user results are memoised in two dictionaries
 * that nothing here clears, so data changed after the first read is not reflected. Some methods
 * read the snapshot (UserGroupUserLinks) and others read UserGroupUserLinkManager.Items directly.
 * Several checks use the user held by StaticUserProxy rather than a passed-in user. Each public
 * method loads what it needs, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Helpers
{
    public static class UserGroupHelper
    {
		// used for caching values
        private static IUserGroupManager _userGroupManager;
        /// <summary>
        /// Created with new and selected once in the UserGroupUserLinkManager property. Every link
        /// lookup starts here, either directly or through the snapshot.
        /// </summary>
        private static IUserGroupUserLinkManager _userGroupUserLinkManager;
        /// <summary>
        /// Copy of the link manager's items, taken on first access. Methods that read it never see
        /// links added later.
        /// </summary>
        private static List<IUserGroupUserLink> _userGroupUserLinks;
        /// <summary>
        /// Access groups of the StaticUserProxy user. They are computed on the first
        /// GetUserAccessGroups call and reused afterwards, even if that user changes.
        /// </summary>
        private static List<IUserGroup> _userAccessGroups;
        private static IUserManager _userManager;
        private static IDramevioCommonManager _commonManager;

        /// <summary>
        /// Evaluated on every read against the manager's current items. It is true when at least
        /// one access group is neither Deleted nor Archived.
        /// </summary>
        public static bool HasAnyAccessGroups =>
            UserGroupManager.Items.Any(x => x.RecordType == UserGroupRecordType.AccessGroup
                                                       && x.RecordStatus != RecordStatus.Deleted
                                                       && x.RecordStatus != RecordStatus.Archived);

        /// <summary>
        /// Returns the user id of each snapshot link whose group id matches, whatever the link's
        /// status or record type. A user linked twice appears twice, and an unknown team id gives
        /// an empty list.
        /// </summary>
        public static List<int> GetUserIdsForTeamId(int teamId)
        {
            var userIds = new List<int>();
            foreach (var userGroupUserLink in UserGroupUserLinks)
            {
                if (userGroupUserLink.UserGroupId == teamId)
                {
                    userIds.Add(userGroupUserLink.UserId);
                }
            }
            return userIds;
        }

        /// <summary>
        /// These three wrappers fix the record type and share the cached lookup, so each returns
        /// only groups reached through links that were Active when the cache entry was built.
        /// </summary>
        public static IList<IUserGroup> GetTeamsAssociatedToUserById(int userId)
        {
            return GetGroupsAssociatedToUserById(userId, UserGroupRecordType.Team);
        }

        public static IList<IUserGroup> GetAccessGroupsAssociatedToUserById(int userId)
        {
            return GetGroupsAssociatedToUserById(userId, UserGroupRecordType.AccessGroup);
        }

        public static IList<IUserGroup> GetUserGroupsAssociatedToUserById(int userId)
        {
            return GetGroupsAssociatedToUserById(userId, UserGroupRecordType.UserGroup);
        }

        /// <summary>
        /// For each Active group of the given type that userId belongs to, collects the users
        /// linked to that group, userId included. Snapshot links are read with no status check.
        /// onlyPrimary drops non-primary links, and unless includeEnded is set, users whose EndDate
        /// is before today are skipped. Example: team 10 links users 5 (primary), 7 (not primary)
        /// and 9 (primary, ended yesterday). With onlyPrimary this gives [5]; without it, [5, 7].
        /// </summary>
        public static IList<IUser> GetUsersAssociatedToGroupByUserId(int userId, UserGroupRecordType recordType, bool onlyPrimary, bool includeEnded = false)
        {
            var users = new List<IUser>();

            var userGroups = GetGroupsAssociatedToUserById(userId, recordType);

            // With no groups of this type there are no users, so the user manager is never
            // touched.
            if (userGroups.Count <= 0)
            {
                return users;
            }

            var userManager = UserManager;

            foreach (var userGroup in userGroups)
            {
                if (userGroup.RecordStatus == RecordStatus.Active)
                {
                    foreach (var userGroupUserLink in UserGroupUserLinks)
                    {
                        if (onlyPrimary && userGroupUserLink.IsPrimary == false)
                        {
                            continue;
                        }

                        if (userGroup.Id == userGroupUserLink.UserGroupId)
                        {
                            // If ItemById returns null, the user passes the end-date check and is
                            // then dropped by the null test below.
                            var user = userManager.ItemById(userGroupUserLink.UserId);
                            if (!includeEnded)
                            {
                                if (user != null && user.EndDate != null && user.EndDate < DateTime.Today)
                                {
                                    continue;
                                }
                            }
                            
                            // Contains keeps each user once, even when they share several groups
                            // with userId.
                            if (user != null && users.Contains(user) == false)
                            {
                                users.Add(user);
                            }
                        }
                    }
                }
            }

            return users;
        }

        public static IEnumerable<int> GetUserIdsAssociatedToGroupByUserId(int userId, UserGroupRecordType recordType, bool onlyPrimary, bool includeEnded = false)
        {
            // Projects an already de-duplicated list of users, so the ids are distinct too.
            return GetUsersAssociatedToGroupByUserId(userId, recordType, onlyPrimary, includeEnded).Select(obj => obj.Id);
        }

        /// <summary>
        /// Runs the single-type lookup once per record type, then removes ids found under more than
        /// one type. Repeated types in recordTypes only add extra passes.
        /// </summary>
        public static List<int> GetUserIdsAssociatedToGroupByUserId(int userId, IEnumerable<UserGroupRecordType> recordTypes, bool onlyPrimary, bool includeEnded = false)
        {
            List<int> list = new List<int>();
            
            foreach (var recordType in recordTypes)
            {
                list.AddRange(GetUsersAssociatedToGroupByUserId(userId, recordType, onlyPrimary, includeEnded).Select(obj => obj.Id));
            }

            return list.Distinct().ToList();
        }

        /// <summary>
        /// Takes groups of any record status but only these three record types. Each matching group
        /// contributes its Id once, in the manager's item order.
        /// </summary>
        public static IEnumerable<int> GetAllTeamAndUserGroupIds()
        {
            List<int> list = new List<int>();

            foreach (var userGroup in UserGroupManager.Items)
            {
                if (userGroup.RecordType == UserGroupRecordType.Team ||
                    userGroup.RecordType == UserGroupRecordType.UserGroup ||
                    userGroup.RecordType == UserGroupRecordType.AccessGroup)
                {
                    list.Add(userGroup.Id);
                }
            }

            return list;
        }

        /// <summary>
        /// Scans the snapshot for a link between userId and any of groupIds. With isCurrent false
        /// any such link counts; with isCurrent true the link must also be IsActive. An empty
        /// groupIds gives false.
        /// </summary>
        public static bool IsUserIdInAnyGroupId(int userId, IEnumerable<int> groupIds, bool isCurrent)
        {
            foreach (var userGroupId in groupIds)
            {
                foreach (var userGroupUserLink in UserGroupUserLinks)
                {
                    if (userGroupUserLink.UserGroupId == userGroupId && userGroupUserLink.UserId == userId)
                    {
                        if (!isCurrent || userGroupUserLink.IsActive)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Memo for GetGroupsAssociatedToUserById, keyed by user id and record type. Entries are
        /// never removed, and the stored lists are handed to callers as they are, so changing a
        /// returned list changes later results.
        /// </summary>
        private static readonly Dictionary<Tuple<int, UserGroupRecordType>, List<IUserGroup>> SupportedUsersAssignedGroupIds = new Dictionary<Tuple<int, UserGroupRecordType>, List<IUserGroup>>();


        /// <summary>
        /// Record types are de-duplicated first but group ids are not, so a user linked to the same
        /// group twice yields that id twice.
        /// </summary>
        public static IEnumerable<int> GetGroupIdsAssociatedToUserByUserId(int userId, IEnumerable<UserGroupRecordType> userGroupRecordTypes)
        {
            List<int> groupIds = new List<int>();

            IEnumerable<UserGroupRecordType> types = userGroupRecordTypes.Distinct();

            foreach (var userGroupRecordType in types)
            {
                groupIds.AddRange(GetGroupsAssociatedToUserById(userId, userGroupRecordType).Select(obj => obj.Id));
            }

            return groupIds;
        }

        public static bool IsUserIdInUsersTeam(int currentUserId, int checkUserId)
        {
            // Answers from the cached team-member list of currentUserId. That list leaves out
            // whoever was the StaticUserProxy user when it was built.
            return GetUserIdsInUsersTeams(currentUserId).IndexOf(checkUserId) >= 0;
        }

        /// <summary>
        /// Per-user cache of team member ids. GetUserIdsInUsersTeams creates it lazily and nothing
        /// clears it.
        /// </summary>
        private static Dictionary<int, List<int>> TeamUserDictionary { get; set; }

        /// <summary>
        /// Results are cached per user id and record type until the process restarts.
        /// </summary>
        private static IList<IUserGroup> GetGroupsAssociatedToUserById(int userId, UserGroupRecordType recordType)
        {
            // Tuple keys compare by value, so the same user id and record type always reach the
            // same entry.
            var cacheKey = Tuple.Create(userId, recordType);
            if (SupportedUsersAssignedGroupIds.TryGetValue(cacheKey, out var assignedGroupIds))
            {
                return assignedGroupIds;
            }

            var userGroups = new List<IUserGroup>();

            IUserGroupManager userGroupManager = UserGroupManager;

            // Reads the manager's items rather than the snapshot, and keeps only Active links of
            // the requested record type.
            foreach (var userGroupUserLink in UserGroupUserLinkManager.Items)
            {
                if (userGroupUserLink.UserId == userId
                    && userGroupUserLink.RecordStatus == RecordStatus.Active
                    && userGroupUserLink.UserGroupRecordType == recordType)
                {
                    var userGroup = userGroupManager.ItemById(userGroupUserLink.UserGroupId);

                    // Links whose group id the group manager cannot resolve are skipped.
                    if (userGroup != null)
                    {
                        userGroups.Add(userGroup);
                    }
                }
            }

            // Stored even when empty, so a user with no groups is not scanned again.
            SupportedUsersAssignedGroupIds.Add(cacheKey, userGroups);
            return userGroups;
        }

        private static List<int> GetUserIdsInUsersTeams(int currentUserId)
        {
            if (TeamUserDictionary == null)
            {
                TeamUserDictionary = new Dictionary<int, List<int>>();
            }

            // A hit returns the list built on the first call for this user id.
            if (TeamUserDictionary.ContainsKey(currentUserId))
            {
                return TeamUserDictionary[currentUserId];
            }

            var userIds = new List<int>();
            foreach (var team in GetTeamsAssociatedToUserById(currentUserId))
            {
                foreach (var userGroupUserLink in UserGroupUserLinks)
                {
                    // Excludes the StaticUserProxy user rather than currentUserId, and applies no
                    // link status filter. IndexOf below keeps each member once across several
                    // shared teams.
                    if (userGroupUserLink.UserId != StaticUserProxy.UserProxy.User.Id
                        && userGroupUserLink.UserGroupId == team.Id)
                    {
                        bool contains = (userIds.IndexOf(userGroupUserLink.UserId) >= 0);

                        if (!contains)
                        {
                            userIds.Add(userGroupUserLink.UserId);
                        }
                    }
                }
            }

            TeamUserDictionary.Add(currentUserId, userIds);
            return TeamUserDictionary[currentUserId];
        }

        public static List<IUserGroup> GetUserAccessGroups()
        {
            if (_userAccessGroups == null)
            {
                IUserGroupManager userGroupManager = IoC.Resolve<IUserGroupManager>();

                var accessGroups = userGroupManager.AccessGroups;
                _userAccessGroups = new List<IUserGroup>();
                foreach (var accessGroup in accessGroups)
                {
                    // Passing false for both flags means a group counts only when it is Active and
                    // its id is in the StaticUserProxy user's UserAccessGroupIds.
                    bool result = UserInGroup(accessGroup, false, false);

                    if (result)
                    {
                        _userAccessGroups.Add(accessGroup);
                    }
                }
            }
            return _userAccessGroups;
        }

        /// <summary>
        /// Checks the StaticUserProxy user. A null group returns nullValue, and includeArchived
        /// true lets a group of any status through, not just archived ones.
        /// </summary>
        public static bool UserInGroup(IUserGroup group, bool includeArchived, bool nullValue)
        {
            if (group == null) return nullValue;
            return (includeArchived || group.RecordStatus == RecordStatus.Active) && UserInAccessGroup(group.Id);
        }

        /// <summary>
        /// Same rule as the overload above but for the given user. A null user or a null
        /// UserAccessGroupIds gives nullValue through the int overload.
        /// </summary>
        public static bool UserInGroup(IUserGroup group, bool includeArchived, IUser user, bool nullValue = false)
        {
            if (group == null) return nullValue;
            return (includeArchived || group.RecordStatus == RecordStatus.Active) && UserInGroup(group.Id, user);
        }

        public static bool UserInAccessGroup(int? groupId, bool nullValue = false)
        {
            if (!groupId.HasValue)
            {
                return nullValue;
            }
            // Reads the StaticUserProxy user's UserAccessGroupIds directly. Only a missing groupId
            // returns nullValue.
            return StaticUserProxy.UserProxy.User.UserAccessGroupIds.Contains(groupId.Value);
        }

        public static bool UserInGroup(int? groupId, IUser user, bool nullValue = false)
        {
            if (!groupId.HasValue || user == null) return nullValue;
            if (user.UserAccessGroupIds == null) return nullValue;
            return user.UserAccessGroupIds.Contains(groupId.Value);
        }

        /// <summary>
        /// Checks if the given user id is associated with the given access group.
        /// </summary>
        /// <param name="accessGroupId">The id of the access group to check.</param>
        /// <param name="userId">The id of the user to check.</param>
        /// <returns>True if the user is linked to the access group; false otherwise.</returns>
        public static bool IsUserInAccessGroupId(int accessGroupId, int userId)
        {
            // Goes through the per-user cache, so only links that were Active when that entry was
            // built count.
            return (GetAccessGroupsAssociatedToUserById(userId).FirstOrDefault(obj => obj.Id == accessGroupId) != null);
        }

        public static List<int> GetAllUserIdsByUserGroupIdList(IList<int> userGroupIdList)
        {
            return GetAllUserIdsByUserGroupIdList(userGroupIdList, null);
        }

        /// <summary>
        /// Starts with the supplied userIds, adds every user linked to each group and removes
        /// duplicates. The links come from the manager's items and can have any status. Example:
        /// group 3 links users 2 and 4; with userIds [1, 2] the result is [1, 2, 4].
        /// </summary>
        public static List<int> GetAllUserIdsByUserGroupIdList(IList<int> userGroupIdList, IList<int> userIds)
        {
            var fullList = new List<int>();

            if (userIds != null && userIds.Any())
            {
                fullList.AddRange(userIds);
            }

            foreach (int userGroupId in userGroupIdList)
            {
                fullList.AddRange(UserGroupUserLinkManager.Items.Where(obj => obj.UserGroupId == userGroupId).Select(obj => obj.UserId));
            }

            return fullList.Distinct().ToList();
        }

        public static List<int> CheckRecordIdsAreInUsersAccessGroup(DramevioTableId tableId, List<int> ids)
        {
            // Ids are de-duplicated before the call, and the result is materialised into a list.
            return CommonManager.CheckRecordsAreInAccessGroup(tableId, ids.Distinct()).ToList();
        }

        #region Private properties

        private static IUserGroupManager UserGroupManager
        {
            get
            {
                return _userGroupManager ?? (_userGroupManager = IoC.Resolve<IUserGroupManager>());
            }
        }

        private static IUserGroupUserLinkManager UserGroupUserLinkManager
        {
            get
            {
                if (_userGroupUserLinkManager == null)
                {
                    // Built with new rather than through IoC and loaded by one Select call. Later
                    // reads reuse it without selecting again.
                    _userGroupUserLinkManager = new UserGroupUserLinkManager();
                    _userGroupUserLinkManager.Select();
                }
                return _userGroupUserLinkManager;
            }
        }

        private static List<IUserGroupUserLink> UserGroupUserLinks
        {
            get
            {
                if (_userGroupUserLinks != null)
                {
                    return _userGroupUserLinks;
                }
                // The List constructor copies the current items, so this snapshot stays fixed for
                // the life of the process.
                _userGroupUserLinks = new List<IUserGroupUserLink>(UserGroupUserLinkManager.Items);
                return _userGroupUserLinks;
            }
        }

        private static IUserManager UserManager
        {
            get
            {
                return _userManager ?? (_userManager = IoC.Resolve<IUserManager>());
            }
        }

        private static IDramevioCommonManager CommonManager
        {
            get
            {
                return _commonManager ?? (_commonManager = IoC.Resolve<IDramevioCommonManager>());
            }
        }

        #endregion
    }
}
