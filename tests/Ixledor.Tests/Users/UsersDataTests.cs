using System;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects.MandatoryFields;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;
using Xunit;

namespace Ixledor.Tests.Users
{
    [Collection("The program's static proxy and container")]
    public class UsersDataTests
    {
        [Fact]
        public void AccessGroupsLinkTheUserFirstOneAsPrimaryAndPermissionsGiveTheHighestLevel()
        {
            using (var database = new LoggedOnDatabase())
            {
                var users = new UserManager(new BinaryDataHelper(Guid.NewGuid().ToString()), (IUserProxy)null, null);
                users.Select();
                foreach (var name in new[] { "ann", "bob" })
                {
                    var user = users.CreateWorkSpaceForInsert().Item;
                    (user.UserName, user.FirstName, user.LastName, user.PersonId) = (name, name, "Smith", 3);
                    Assert.True(users.CommitAll());
                }
                var groups = new UserGroupManager((IUserProxy)null, null);
                foreach (var name in new[] { "Sales", "Finance", "Sales" })
                {
                    var group = groups.CreateWorkSpaceForInsert().Item;
                    (group.Name, group.RecordType) = (name, UserGroupRecordType.AccessGroup);
                    groups.CommitAll();
                }
                Assert.Equal(new[] { "Finance", "Sales" }, new UserGroupManager((IUserProxy)null, null).Select(UserGroupRecordType.AccessGroup).Select(g => g.Name).OrderBy(n => n));

                var ann = new UserManager(new BinaryDataHelper(Guid.NewGuid().ToString()), (IUserProxy)null, null).SelectByUserName("ann");
                Assert.NotNull(ann);
                var superManager = new UserGroupSuperManager(groups, new UserGroupUserLinkManager());
                foreach (var group in groups.AccessGroups)
                    Assert.True(superManager.AddUserGroupUserLink(group, ann));

                Assert.Equal(new[] { true, false }, new UserGroupUserLinkManager().Select(null, ann.Id).Select(l => l.IsPrimary));
                Assert.Equal(new[] { "Finance", "Sales" }, superManager.GetGroupsForUser(UserGroupRecordType.AccessGroup, ann.Id).Select(g => g.Name).OrderBy(n => n));
                // Bob, in no access group, sees every access group.
                Assert.Equal(2, superManager.GetGroupsForUser(UserGroupRecordType.AccessGroup, users.GetUserByUserName("bob").Id).Count());

                // Permission sets of one permission group: the person's own and a job's; a person set
                // with no person is refused.
                var permissions = new PermissionSetManager();
                PermissionSet Set(DramevioTableId table, int record, PermissionSetLevel level) => new PermissionSet { PermissionGroupId = 4, SourceTableId = table, SourceRecordId = record, PermissionLevel = level };
                Assert.True(permissions.SaveItem(Set(DramevioTableId.Person, ann.PersonId, PermissionSetLevel.View)));
                Assert.True(permissions.SaveItem(Set(DramevioTableId.Job, 5, PermissionSetLevel.Modify)));
                Assert.ThrowsAny<Exception>(() => permissions.SaveItem(Set(DramevioTableId.Person, 0, PermissionSetLevel.RemoveOrDelete)));
                var stored = new PermissionSetManager();
                stored.SelectForGroupId(4);
                Assert.Equal(2, stored.Count);
                Assert.Equal(PermissionSetLevel.Modify, stored.GetLevelForGroupId(4));
                Assert.Equal(PermissionSetLevel.None, stored.GetLevelForGroupId(5));
            }
        }

        [Fact]
        public void APermissionGroupChangedByAnotherUserNamesThatUserAsItsModifier()
        {
            using (var database = new LoggedOnDatabase())
            {
                // User 7, logged on, creates the group; user 8 renames it.
                var groups = new PermissionGroupManager();
                groups.Select(null);
                groups.CreateWorkSpaceForInsert().Item.Name = "Recruiters";
                Assert.True(groups.CommitAll());
                var others = new PermissionGroupManager(new PermissionGroupDao(), new PermissionGroupAdaptor(), null, new InstanceUserProxy(new CommonUserObject { Id = 8 }));
                others.Select(null);
                others.CreateWorkSpaceForModification(others.Items.Single()).Item.Name = "Senior recruiters";
                Assert.True(others.CommitAll());

                var row = database.Database.Tables.Tables["PermissionGroup"].Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(("Senior recruiters", 7, 8), ((string)row["Name"], Convert.ToInt32(row["CreatedUserId"]), Convert.ToInt32(row["ModifiedUserId"])));
            }
        }

        [Fact]
        public void EachUserIsGivenTheAccessGroupsOfTheirOwnLinks()
        {
            using (var database = new LoggedOnDatabase())
            {
                // Sales (1) and Finance (2); user 1 is in Sales and user 2 in Finance, each link
                // with its group's type as the select procedure gives it.
                var groups = database.Table("UserGroup", ("Name", typeof(string)), ("RecordType", typeof(byte)));
                groups.Rows.Add(null, "Sales", (byte)UserGroupRecordType.AccessGroup);
                groups.Rows.Add(null, "Finance", (byte)UserGroupRecordType.AccessGroup);
                var links = database.Table("UserGroupUserLink", ("UserId", typeof(int)), ("UserGroupId", typeof(int)), ("UserGroupRecordType", typeof(byte)));
                links.Rows.Add(null, 1, 1, (byte)UserGroupRecordType.AccessGroup);
                links.Rows.Add(null, 2, 2, (byte)UserGroupRecordType.AccessGroup);
                var manager = new UserGroupManager((IUserProxy)null, null);
                manager.Select(UserGroupRecordType.AccessGroup);
                IoC.Register<IUserGroupManager>(manager);

                Assert.Equal("Sales", UserGroupHelper.GetAccessGroupsAssociatedToUserById(1).Single().Name);
                Assert.Equal("Finance", UserGroupHelper.GetAccessGroupsAssociatedToUserById(2).Single().Name);
            }
        }

        [Fact]
        public void AUsersOverridePasswordAndItsSwitchAreStoredWithTheUser()
        {
            using (new LoggedOnDatabase())
            {
                var users = new UserManager(new BinaryDataHelper(Guid.NewGuid().ToString()), (IUserProxy)null, null);
                users.Select();
                var user = users.CreateWorkSpaceForInsert().Item;
                (user.UserName, user.FirstName, user.LastName, user.PersonId, user.OverridePassword, user.IsOverrideEnabled) = ("ann", "ann", "Smith", 3, "pass", true);
                Assert.True(users.CommitAll());

                var stored = new UserManager(new BinaryDataHelper(Guid.NewGuid().ToString()), (IUserProxy)null, null).SelectByUserName("ann");
                Assert.Equal(("pass", true), (stored.OverridePassword, stored.IsOverrideEnabled));
            }
        }

        [Fact]
        public void TheSuperManagerSavesNewStaffUsersWithTheirPersonAndRefusesOneOnNoticeWithNoNoticePeriod()
        {
            using (var database = new LoggedOnDatabase())
            {
                // What the log-on registers (the global settings), then what the main application registers.
                IoC.Register<IGlobalSettingManager>(new GlobalSettingManager());
                IoC.Register<IPersonManager>(new PersonManager(null, null, ManagerOptionMode.NewRecord));
                IoC.Register<IListItemManager>(new ListItemManager(null, (IUserProxy)null, null));
                IoC.Register<IRecordTableAssociationManager>(new RecordTableAssociationManager((IDataProxy)null));
                new TaskTriggers();
                var users = new UserManager(new BinaryDataHelper(Guid.NewGuid().ToString()), (IUserProxy)null, null);
                // A new user's screen has a super manager of its own.
                bool Save(string name, AvailabilityType availability = default)
                {
                    var user = new UserSuperManager(null, users, null, null, null, new UserGroupManager((IUserProxy)null, null), null, new MandatoryFieldsUser(), 1, 1, null);
                    user.CreateRecord(true);
                    var item = user.CurrentWorkSpace.Item;
                    (item.UserName, item.FirstName, item.LastName, item.AvailabilityType) = (name + "@example.com", name, "Smith", availability);
                    return user.SaveRecord(null, null, null, null, null, false);
                }

                Assert.True(Save("ann"));
                Assert.True(Save("bob"));
                Assert.ThrowsAny<Exception>(() => Save("cat", AvailabilityType.CurrentlyOnNoticePeriod));

                foreach (var name in new[] { "ann", "bob" })
                {
                    var user = users.SelectByUserName(name + "@example.com");
                    var person = new PersonManager((IUserProxy)null, null).SelectFirst(user.PersonId);
                    Assert.Equal((name, "Smith", RegistrationType.UserRegistration), (person.FirstName, person.LastName, person.RegistrationType));
                }
                Assert.Null(users.SelectByUserName("cat@example.com"));
            }
        }

        [Fact]
        public void AUsersLoginRulesBlockOnlyTheMachineOrAddressTheyName()
        {
            using (var database = new LoggedOnDatabase())
            {
                var rules = database.Table("LoginControl", ("UserId", typeof(int)), ("LoginAction", typeof(byte)), ("IsAllday", typeof(bool)), ("MachineName", typeof(string)), ("IpAddress", typeof(string)),
                    ("LoginMonday", typeof(bool)), ("LoginTuesday", typeof(bool)), ("LoginWednesday", typeof(bool)), ("LoginThursday", typeof(bool)), ("LoginFriday", typeof(bool)), ("LoginSaturday", typeof(bool)), ("LoginSunday", typeof(bool)));
                rules.Rows.Add(null, 7, (byte)LoginControlActionType.Blocked, true, "RECEPTION", null, true, true, true, true, true, true, true);
                rules.Rows.Add(null, 7, (byte)LoginControlActionType.Blocked, true, null, "10.0.0.9", true, true, true, true, true, true, true);
                var logins = new LoginControlManager((IUserProxy)null, null);
                logins.Select(7);

                Assert.Equal(LoginControlActionType.Blocked, logins.GetCurrentLoginStatus(DateTime.Now, "reception", "10.0.0.5"));
                Assert.Equal(LoginControlActionType.Blocked, logins.GetCurrentLoginStatus(DateTime.Now, "OFFICE", "10.0.0.9"));
                Assert.Equal(LoginControlActionType.NoControl, logins.GetCurrentLoginStatus(DateTime.Now, "OFFICE", "10.0.0.5"));
            }
        }

        [Fact]
        public void DataGroupsOfEmailMergeTemplatesAreListedApartFromThoseOfCustomFields()
        {
            using (var database = new LoggedOnDatabase())
            {
                var groups = database.Table("DataGroup", ("Name", typeof(string)), ("RecordType", typeof(byte)));
                groups.Rows.Add(null, "Custom fields", (byte)DataGroupRecordType.CustomField);
                groups.Rows.Add(null, "Email templates", (byte)DataGroupRecordType.EmailMergeTemplate);

                var listed = new DataGroupManager((IUserProxy)null, null).Select(DataGroupRecordType.EmailMergeTemplate);

                Assert.Equal(new[] { "Email templates" }, listed.Select(group => group.Name));
                Assert.Equal(DataGroupRecordType.EmailMergeTemplate, listed.Single().RecordType);
            }
        }
    }
}
