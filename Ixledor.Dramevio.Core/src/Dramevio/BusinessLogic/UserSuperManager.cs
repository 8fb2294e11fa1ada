/*
 * Manages the editing and saving of a user record and its links to user groups, access groups and
 * a primary team. Validation properties read the name fields of the current workspace and compare
 * the user name against the users already held by the user manager. SaveRecord runs inside a
 * ReadCommitted transaction: it first creates or updates the linked person record, then commits
 * the user, captures the profile image and calls Save. The group id lists given to SaveRecord are
 * kept in fields so that PostSaveCommitActions can later reconcile the stored links with them. Set
 * a workspace through CreateRecord or SetCurrentWorkSpace before calling SaveRecord or reading the
 * validation properties.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Lib.Extensions;
    using Ixledor.Common.Lib.Infrastructure;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.Helpers;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Services;
    using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
    using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Documents;
    using Ixledor.Dramevio.Lib.People;

    public class UserSuperManager : BaseMainRecordPersonSuperManager<IUser, IMandatoryFieldsUser>, Ixledor.Dramevio.Interfaces.Common.BusinessLogic.IUserSuperManager
    {
        /// <summary>
        /// Minimum first-name length that IsPersonNameValid checks against, taken from the
        /// constructor.
        /// </summary>
        private readonly int _minimumFistNameLength;

        private readonly int _minimumLastNameLength;

        /// <summary>
        /// Backing field for the lazily created link manager. RemovePrimaryUserTeam and
        /// InsertPrimaryUserTeam set it back to null, so each of them works through a newly
        /// constructed manager.
        /// </summary>
        private Ixledor.Dramevio.Interfaces.Common.BusinessLogic.IUserGroupUserLinkManager _userGroupUserLinkManager;

        private bool _isEditingUser;

        /// <summary>
        /// Ids passed to SaveRecord and read later by PostSaveCommitActions. A null or empty list
        /// makes the reconcile step delete every existing link of that kind.
        /// </summary>
        private List<int> _userGroupIds;

        private List<int> _accessGroupIds;

        public UserSuperManager(IMainNewRecordCacheService cacheService, IUserManager userManager, ISqlUserLoginManager sqlUserLoginManager, IUserFieldValueManager userFieldValueManager, IRecordGroupLinkManager recordGroupLinkManager, IUserGroupManager userGroupManager, IDocumentSuperManager documentSuperManager, IMandatoryFieldsUser mandatoryFields, int minimumPersonFistNameLength, int minimumPersonLastNameLength, int? usersCurrencyId)
            : base(cacheService, DramevioTableId.Users, null, null, null, null, userFieldValueManager, null, null, documentSuperManager, recordGroupLinkManager, null, null, null, null, null, null, null, usersCurrencyId)
        {
            this._minimumFistNameLength = minimumPersonFistNameLength;
            this._minimumLastNameLength = minimumPersonLastNameLength;

            this.UserGroupManager = userGroupManager;
            this.UserManager = userManager;
            this.SqlUserLoginManager = sqlUserLoginManager;
            this.MandatoryFields = mandatoryFields;
        }

        public IUserManager UserManager { get; private set; }

        public IUserGroupManager UserGroupManager { get; private set; }

        public ISqlUserLoginManager SqlUserLoginManager { get; private set; }

        public Ixledor.Dramevio.Interfaces.Common.BusinessLogic.IUserGroupUserLinkManager UserGroupUserLinkManager => this._userGroupUserLinkManager ?? (this._userGroupUserLinkManager = new UserGroupUserLinkManager());

        public int MinimumFistNameLength => this._minimumFistNameLength;

        public int MinimumLastNameLength => this._minimumLastNameLength;

        public bool IsPersonNameValid
        {
            get
            {
                // With no workspace the name counts as invalid, which also makes CheckIsValid
                // fail.
                if (this.CurrentWorkSpace == null)
                {
                    return false;
                }

                return this.CurrentWorkSpace.Item.FirstName.IsMinimumLength(this._minimumFistNameLength) && this.CurrentWorkSpace.Item.LastName.IsMinimumLength(this._minimumLastNameLength);
            }
        }

        public bool IsUserNameUnique
        {
            get
            {
                return CurrentWorkSpace != null && !UserManager.Items.Any(x => x.Id != CurrentWorkSpace.Item.Id && x.UserName.Equals(CurrentWorkSpace.Item.UserName.Trim(), StringComparison.InvariantCultureIgnoreCase));
            }
        }

        public bool IsUserNameEmailAddressValid => this.CheckIsUserNameEmailAddressValid(CurrentWorkSpace?.Item.UserName);

        public bool IsUserNameLengthValid => this.CheckIsUserNameLengthValid(CurrentWorkSpace?.Item.UserName);

        /// <summary>
        /// Full rule for normal users: not empty, unique among other users, and shaped like an
        /// email address.
        /// </summary>
        public bool IsUserNameValid => this.IsUserNameLengthValid && this.IsUserNameUnique && this.IsUserNameEmailAddressValid;

        public bool IsSystemUserNameValid => this.IsUserNameLengthValid && this.IsUserNameUnique; // Don't care about email address

        public override bool IsValid => this.CheckIsValid();

        /// <summary>
        /// Details never block saving, so IsValid alone decides through CheckIsValid.
        /// </summary>
        public override bool IsDetailsValid => true;

        public bool CheckIsUserNameValid(string userName) => this.CheckIsUserNameLengthValid(userName) && this.CheckIsUserNameUnique(userName) && this.CheckIsUserNameEmailAddressValid(userName);

        /// <summary>
        /// Checks only that the name is not null or empty: there is no upper bound, and a name of
        /// just spaces passes.
        /// </summary>
        public bool CheckIsUserNameLengthValid(string userName)
        {
            return !string.IsNullOrEmpty(userName);
        }

        public bool CheckIsUserNameUnique(string userName)
        {
            // Unlike IsUserNameUnique, this neither trims nor excludes any record, so it returns
            // false for a name the user already holds.
            return !UserManager.Items.Any(x => x.UserName.Equals(userName, StringComparison.InvariantCultureIgnoreCase));
        }

        public bool CheckIsUserNameEmailAddressValid(string userName)
        {
            return CommonValidationHelper.IsEmailAddress(userName);
        }

        /// <summary>
        /// Saves the record and user groups.
        /// </summary>
        /// <param name="userGroupIds">The user groups.</param>
        /// <param name="accessGroupIds">The access groups</param>
        /// <param name="primaryUserTeam">The primary team.</param>
        /// <param name="imageFileName">Name of the image file.</param>
        /// <param name="imageData">The image data.</param>
        /// <param name="hasImageChanged">if set to <c>true</c> [has image changed].</param>
        /// <returns>Indicates success</returns>
        public bool SaveRecord(List<int> userGroupIds, List<int> accessGroupIds, int? primaryUserTeam, string imageFileName, byte[] imageData, bool hasImageChanged)
        {
            // The mode is read before the transaction starts. A null CurrentWorkSpace throws here.
            var mode = this.CurrentWorkSpace.Mode;

            this._userGroupIds = userGroupIds;
            this._accessGroupIds = accessGroupIds;
            // Set on every call, from the mode captured above.
            this._isEditingUser = mode == WorkspaceAction.Update;

            return ExecuteIntoTransaction(() =>
            {
                // A PersonId of 0 means the user has no person record yet. One is built from a
                // clone of the user, committed, and its new Id is written back so that the user
                // commit below stores the link.
                if (this.CurrentWorkSpace.Item.PersonId == 0)
                {
                    var user = this.CurrentWorkSpace.Item.Clone();
                    var personWorkSpace = this.PersonManager.CreateWorkSpaceForInsert(user);
                    personWorkSpace.Item.RegistrationType = RegistrationType.UserRegistration;
                    if (!personWorkSpace.Commit())
                    {
                        return false;
                    }

                    this.CurrentWorkSpace.Item.PersonId = personWorkSpace.Item.Id;
                }
                else
                {
                    // Reuses the person workspace already open for this id, or opens one from a
                    // clone. Only the name, gender, job title and birth fields are then copied
                    // across, so the person's other values stay unchanged.
                    var personWorkSpace =
                        this.PersonManager.GetWorkSpaceByWorkItemId(this.CurrentWorkSpace.Item.PersonId) ??
                        this.PersonManager.CreateWorkSpaceForModification(this.CurrentWorkSpace.Item.Clone());
                    // The Id is set again because a workspace built from a clone of the user would
                    // otherwise carry the user's Id.
                    personWorkSpace.Item.Id = this.CurrentWorkSpace.Item.PersonId;
                    personWorkSpace.Item.FirstName = this.CurrentWorkSpace.Item.FirstName;
                    personWorkSpace.Item.MiddleName = this.CurrentWorkSpace.Item.MiddleName;
                    personWorkSpace.Item.LastName = this.CurrentWorkSpace.Item.LastName;
                    personWorkSpace.Item.GenderListItemId = this.CurrentWorkSpace.Item.GenderListItemId;
                    personWorkSpace.Item.JobTitle = this.CurrentWorkSpace.Item.JobTitle;
                    personWorkSpace.Item.BirthDay = this.CurrentWorkSpace.Item.BirthDay;
                    personWorkSpace.Item.BirthMonth = this.CurrentWorkSpace.Item.BirthMonth;
                    personWorkSpace.Item.BirthYear = this.CurrentWorkSpace.Item.BirthYear;
                    personWorkSpace.Item.RegistrationType = RegistrationType.UserRegistration;
                    if (!personWorkSpace.Commit())
                    {
                        return false;
                    }
                }

                // The user is committed only after the person record, so the PersonId set above is
                // already in place.
                if (!this.CommitMainRecord())
                {
                    return false;
                }

                // On insert the image is always captured, even when imageData is null. On update
                // it is captured only when the caller reports a change. It is stored against the
                // person's row in the People table, under the image document category, using the
                // default document name from settings or "Profile Image" when that setting is
                // null.
                if ((mode == WorkspaceAction.Insert) || hasImageChanged)
                {
                    this.CaptureRecordImageData(DramevioTableId.People, this.CurrentWorkSpace.Item.PersonId, imageFileName, imageData, IoC.Resolve<IListItemManager>().GetSpecialDocumentCategoryId(DocumentType.Image), IoC.Resolve<IGlobalSettingManager>().Defaults.ProfileImageDefaultDocumentName ?? "Profile Image");
                }

                // Each failure returns false from the transaction body; nothing after it runs.
                if (!Save())
                {
                    return false;
                }

                return true;
            }, TransactionScopeOption.Required, IsolationLevel.ReadCommitted, "SaveRecord");
        }

        public void SetCurrentWorkSpace(IWorkspace<IUser> workspace)
        {
            this.CurrentWorkSpace = workspace;
        }

        /// <summary>
        /// Existing links are split by record type, so each kind is reconciled only against its own
        /// list. An id in the user-group list does not add or remove an access-group link. If more
        /// than one Group-type link exists, only the first is treated as the old team.
        /// </summary>
        public void UpdateUserGroupLinks(int userId, ICollection<IUserGroupUserLink> userGroups, List<int> userGroupIds, List<int> accessGroupIds, int? newTeamId)
        {
            InsertUserGroups(userId, userGroups?.Where(x => x.UserGroupRecordType == UserGroupRecordType.UserGroup).ToList(), userGroupIds);
            InsertAccessGroups(userId, userGroups?.Where(x => x.UserGroupRecordType == UserGroupRecordType.AccessGroup).ToList(), accessGroupIds);
            InsertTeamGroup(userId, userGroups?.FirstOrDefault(x => x.UserGroupRecordType == UserGroupRecordType.Group), newTeamId);
        }

        protected override bool PostSaveCommitActions(IUser record)
        {
            if (record != null)
            {
                // Loads the links currently stored for this user, so the reconcile compares the
                // requested ids with saved rows rather than with cached state.
                var userGroups = this.UserGroupUserLinkManager.Select(null, record.Id);
                // The team id comes from the workspace item, not from SaveRecord's arguments. The
                // method returns true even when record is null.
                this.UpdateUserGroupLinks(record.Id, userGroups, this._userGroupIds, this._accessGroupIds, this.CurrentWorkSpace.Item.TeamUserGroupId);
            }

            return true;
        }

        private void InsertUserGroups(int userId, ICollection<IUserGroupUserLink> userGroups, List<int> userGroupIds)
        {
            if (userGroupIds != null && userGroupIds.Count > 0)
            {
                foreach (var id in userGroupIds)
                {
                    // An id already linked is left alone, which keeps its existing row. Each
                    // missing id gets a new non-primary UserGroup link, for example requested [3,
                    // 7] against existing [3] inserts only 7.
                    if (userGroups?.FirstOrDefault(x => x.UserGroupId == id) == null)
                    {
                        var link = new UserGroupUserLink()
                        {
                            UserId = userId,
                            UserGroupId = id,
                            UserGroupRecordType = UserGroupRecordType.UserGroup,
                            IsPrimary = false
                        };
                        var workspace = this.UserGroupUserLinkManager.CreateWorkSpaceForInsert(link);
                        workspace.Commit();
                    }
                }
            }

            // Second pass: any existing link whose group id is not requested is deleted. With
            // existing [3, 9] and requested [3, 7], the link to 9 is removed.
            if (userGroups != null)
            {
                foreach (var userGroup in userGroups)
                {
                    if (userGroupIds == null || !userGroupIds.Contains(userGroup.UserGroupId))
                    {
                        this.UserGroupUserLinkManager.DeleteItem(userGroup);
                    }
                }
            }
        }

        private void InsertAccessGroups(int userId, ICollection<IUserGroupUserLink> userGroups, List<int> accessGroupIds)
        {
            if (accessGroupIds != null && accessGroupIds.Count > 0)
            {
                foreach (var id in accessGroupIds)
                {
                    // Same reconcile as InsertUserGroups, but new links are tagged AccessGroup,
                    // and only AccessGroup links are candidates for deletion.
                    if (userGroups?.FirstOrDefault(x => x.UserGroupId == id) == null)
                    {
                        var link = new UserGroupUserLink()
                        {
                            UserId = userId,
                            UserGroupId = id,
                            UserGroupRecordType = UserGroupRecordType.AccessGroup,
                            IsPrimary = false
                        };
                        var workspace = this.UserGroupUserLinkManager.CreateWorkSpaceForInsert(link);
                        workspace.Commit();
                    }
                }
            }

            if (userGroups != null)
            {
                foreach (var userGroup in userGroups)
                {
                    if (accessGroupIds == null || !accessGroupIds.Contains(userGroup.UserGroupId))
                    {
                        this.UserGroupUserLinkManager.DeleteItem(userGroup);
                    }
                }
            }
        }

        private void InsertTeamGroup(int userId, IUserGroupUserLink oldTeam, int? newTeamId)
        {
            // Acts when no old team exists and a new id is given, or when an old team link exists
            // whose Id differs from newTeamId. With oldTeam null and newTeamId 5, only the insert
            // runs. With an old link and newTeamId null, the old link is removed and nothing is
            // inserted.
            if ((oldTeam == null && newTeamId.HasValue) || ((oldTeam?.Id != newTeamId) && (oldTeam != null)))
            {
                if (oldTeam != null)
                {
                    this.RemovePrimaryUserTeam(oldTeam);
                }

                // A lifted comparison: null or any value of 0 or less is false, so no team link is
                // written.
                if (newTeamId > 0)
                {
                    this.InsertPrimaryUserTeam(newTeamId, userId);
                }
            }
        }

        /// <summary>
        /// Removes the primary user team.
        /// </summary>
        /// <param name="primaryUserTeam">The primary user team.</param>
        private void RemovePrimaryUserTeam(IUserGroupUserLink primaryUserTeam)
        {
            if (primaryUserTeam == null)
            {
                return;
            }

            this._userGroupUserLinkManager = null;
            this.UserGroupUserLinkManager.DeleteItem(primaryUserTeam);
        }

        /// <summary>
        /// Inserts the primary user team.
        /// </summary>
        /// <param name="primaryUserTeam">The primary user team.</param>
        /// <param name="userId">The user id.</param>
        private void InsertPrimaryUserTeam(int? primaryUserTeam, int userId)
        {
            if (!primaryUserTeam.HasValue)
            {
                return;
            }

            this._userGroupUserLinkManager = null;
            // The team link is the only one written with IsPrimary true and record type Group.
            IUserGroupUserLink userGroupUserLink = new UserGroupUserLink()
            {
                UserId = userId,
                UserGroupId = primaryUserTeam.Value,
                UserGroupRecordType = UserGroupRecordType.Group,
                IsPrimary = true
            };
            var workspace = this.UserGroupUserLinkManager.CreateWorkSpaceForInsert(userGroupUserLink);
            workspace.Commit();
        }

        private bool CheckIsValid()
        {
            // Checks run in order and stop at the first failure: first workspace validity, then
            // names, then the user-name rules, including the email shape.
            if (this.UserManager.SingleWorkspace == null || !this.UserManager.SingleWorkspace.IsValid)
            {
                return false;
            }

            if (!this.IsPersonNameValid)
            {
                return false;
            }

            if (!this.IsUserNameValid)
            {
                return false;
            }

            return true;
        }

        protected override void CompleteWorkspaceData()
        {
            base.CompleteWorkspaceData();
        }

        protected override void CaptureRecordSaveCache()
        {
            // Only a cache object of the user-specific type is captured; any other type, or no
            // cache service, skips both the base capture and the save.
            if (this.RecordCacheService == null || !(this.RecordSaveCacheObject is IMainNewUserCacheObject))
            {
                return;
            }

            base.CaptureRecordSaveCache();

            this.UpdateCache();
        }

        protected override void UpdateCache()
        {
            // The as-cast passes null to SaveRecordCache when the cache object is of another type.
            this.RecordCacheService?.SaveRecordCache(this.RecordCacheService?.CacheObject as IMainNewUserCacheObject);
        }

        /// <inheritdoc />
        public override void CreateRecord(bool overwriteExisting, IUser businessObject = null)
        {
            // Overwriting drops every workspace held by UserManager as well as the current one, so
            // the new record starts from scratch.
            if (overwriteExisting)
            {
                UserManager.ClearWorkspaces();
                CurrentWorkSpace = null;
            }
            // Without overwrite, an existing workspace is kept and businessObject is ignored.
            if (CurrentWorkSpace == null)
            {
                CurrentWorkSpace = UserManager.CreateWorkSpaceForInsert(businessObject);
            }
        }
    }
}
