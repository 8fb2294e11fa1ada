/*
 * Coordinates work that spans user groups and their related records: links between groups and
 * users, and the default email communication of departments. The group and link managers are
 * passed in. The communication, communication method, communication link and address managers are
 * created on first access from the proxies and mode of the base super manager. Department and
 * brand commits run in a Required transaction at ReadCommitted, so the email records join the
 * group's transaction.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Ixledor.Common.Interfaces.DataAccessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class UserGroupSuperManager : BaseSuperManager, IUserGroupSuperManager
	{
		public UserGroupSuperManager(IUserGroupManager userGroupManager, IUserGroupUserLinkManager userGroupUserLinkManager)
		{
			UserGroupManager = userGroupManager;
			UserGroupUserLinkManager = userGroupUserLinkManager;
		}

		public IUserGroupManager UserGroupManager { get; }

		public IUserGroupUserLinkManager UserGroupUserLinkManager { get; }

		private ICommunicationManager _communicationManager;
		/// <summary>
		/// Each of these managers is created once on first use and then reused. The address super
		/// manager gets only the two proxies.
		/// </summary>
		public ICommunicationManager CommunicationManager => _communicationManager ?? (_communicationManager = new CommunicationManager(UserProxy, DataProxy, ManagerOptionMode));

		private ICommunicationMethodManager _communicationMethodManager;
		public ICommunicationMethodManager CommunicationMethodManager => _communicationMethodManager ?? (_communicationMethodManager = new CommunicationMethodManager(UserProxy, DataProxy, ManagerOptionMode));

		private IAddressSuperManager _addressSuperManager;
		public IAddressSuperManager AddressSuperManager => _addressSuperManager ?? (_addressSuperManager = new AddressSuperManager(UserProxy, DataProxy));

		private ICommunicationLinkManager _communicationLinkManager;
		public ICommunicationLinkManager CommunicationLinkManager => _communicationLinkManager ?? (_communicationLinkManager = new CommunicationLinkManager(UserProxy, DataProxy, ManagerOptionMode));

		/// <summary>
		/// Copies the user's names and id, and the group's id, name and record type, onto a new
		/// link. Where a primary assignment is required, the link is primary only if the user has
		/// no primary link of that type among the link manager's Items. For example, a user's first
		/// access group link is primary and the second is not.
		/// </summary>
		public bool AddUserGroupUserLink(IUserGroup userGroup, IUser user)
		{
			var ws = UserGroupUserLinkManager.CreateWorkSpaceForInsert();
			ws.Item.FirstName = user.FirstName;
			ws.Item.LastName = user.LastName;
			ws.Item.UserId = user.Id;
			ws.Item.UserGroupId = userGroup.Id;
			ws.Item.UserGroupName = userGroup.Name;
			ws.Item.UserGroupRecordType = userGroup.RecordType;
			if (RequiresPrimaryAssignment(userGroup.RecordType))
			{
				if (!UserGroupUserLinkManager.Items.Where(item => item.UserGroupRecordType == userGroup.RecordType && item.UserId == user.Id).Any(item => item.IsPrimary))
				{
					ws.Item.IsPrimary = true;
				}
			}
			return ws.Commit();
		}

		public bool CommitDepartment(IWorkspace<IUserGroup> userGroup)
		{
			return ExecuteIntoTransaction(() =>
			{
				var result = userGroup.Commit();
				if (!result)
					return false;
				// With no email entered and none stored, committing the group alone counts as
				// success.
				if (string.IsNullOrEmpty(userGroup.Item.DefaultEmail))
					if (!userGroup.Item.DefaultEmailCommunicationId.HasValue)
						return true;

				// If no standard email method exists, the commit returns false.
				var emailTypeId = CommunicationMethodManager.GetFirstItemIdBySystemType(Ixledor.Dramevio.Lib.Communications.CommunicationMethodRecordType.Standard, CommunicationMethodSystemType.Email);
				if (!emailTypeId.HasValue)
					return false;

				var userGroupId = userGroup.Item.Id;
				var communicationManager = CommunicationManager;

				// Loads this group's communications so that ItemById can find the stored email.
				communicationManager.Select(DramevioTableId.UserGroup, userGroupId);
				if (userGroup.Item.DefaultEmailCommunicationId.HasValue)
				{
					var comm = communicationManager.ItemById(userGroup.Item.DefaultEmailCommunicationId);
					// A cleared email deletes the stored communication and a changed one is
					// rewritten. An unchanged one is left as it is.
					if (string.IsNullOrEmpty(userGroup.Item.DefaultEmail))
					{
						communicationManager.CreateWorkSpaceForDelete(comm).Commit(true);
					}
					else if (comm.Content != userGroup.Item.DefaultEmail)
					{
						var wsComm = communicationManager.CreateWorkSpaceForModification(comm);
						wsComm.Item.Content = userGroup.Item.DefaultEmail;
						wsComm.Commit(true);
					}
				}
				else
				{
					// The new communication's id, read from LastCommittedId, is linked to this
					// group as its default.
					var result2 = communicationManager.CommitCommunication(DramevioTableId.UserGroup, userGroupId, emailTypeId.Value, CommunicationMethodRecordType.Standard, CommunicationMethodSystemType.Email, userGroup.Item.DefaultEmail);
					if (!result2)
						return false;

					var ws = CommunicationLinkManager.CreateWorkSpaceForInsert();
					ws = CommunicationLinkManager.CreateWorkSpaceForInsert();
					ws.Item.CommunicationId = communicationManager.LastCommittedId;
					ws.Item.TableId = DramevioTableId.UserGroup;
					ws.Item.RecordId = userGroup.Item.Id;
					ws.Item.IsDefaultBaseType = true;
					ws.Commit(true);
				}
				return true;

			}, TransactionScopeOption.Required, IsolationLevel.ReadCommitted, "CommitDepartment");
		}

		public bool CommitBrand(IWorkspace<IUserGroup> userGroup)
		{
			// Brands have no extra records, so only the group commit is wrapped in the
			// transaction.
			return ExecuteIntoTransaction(() =>
			{
				var result = userGroup.Commit();
				if (!result)
					return false;
				return true;

			}, TransactionScopeOption.Required, IsolationLevel.ReadCommitted, "CommitBrand");
		}

		public IUserGroupUserLink GetUserLinkByGroupAndUserId(int userGroupId, int userId)
		{
			return UserGroupUserLinkManager.GetUserLinkByGroupAndUserId(userGroupId, userId);
		}

		public IEnumerable<IUserGroup> GetGroupsForUser(UserGroupRecordType recordType, int userId, bool isLeader = false)
		{
			// Each link, optionally limited to leaders, is mapped to its group by id, in link
			// order.
			var groupLinks = UserGroupUserLinkManager.GetUserLinksByRecordTypeAndUser(recordType, userId, isLeader).ToList();
			if (recordType == UserGroupRecordType.AccessGroup)
			{
				// If no access groups are allocated then the user gets all access groups
				if (!groupLinks.Any())
					return UserGroupManager.AccessGroups;
			}
			// Record types other than access groups return an empty list when the user has no
			// links.
			var results = new List<IUserGroup>();
			foreach (var groupLink in groupLinks)
				results.Add(UserGroupManager.ItemById(groupLink.UserGroupId));
			return results;
		}

		/// <summary>
		/// AddUserGroupUserLink uses this to decide primary links, which only access groups need.
		/// </summary>
		public static bool RequiresPrimaryAssignment(UserGroupRecordType recordType)
		{
			return recordType == UserGroupRecordType.AccessGroup;
		}
	}
}
