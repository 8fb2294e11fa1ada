using System;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using Xunit;

namespace Ixledor.Tests.RecordGroups
{
    [Collection("The program's static proxy and container")]
    public class RecordGroupsTests : IDisposable
    {
        // The program as the log-on leaves it, user 3 logged on: the groups' DAO reads the user.
        private readonly LoggedOnDatabase _database = new LoggedOnDatabase(3);

        public void Dispose() => _database.Dispose();

        private static IDataProxy Proxy => DataProxy.StaticDataProxy;

        private static InstanceUserProxy User => new InstanceUserProxy(StaticUserProxy.UserProxy.User);

        [Fact]
        public void TheSuperManagerMakesTheUsersFavouriteGroupsOneWithARecordRefusesASecondGroupOfTheSameNameAndFindsAGroupsRadar()
        {
            var groups = new RecordGroupSuperManager(User, Proxy, ManagerOptionMode.ContentList);
            Assert.True(groups.CreateNewFavouritesRecordGroup(DramevioTableId.Company, "Hot leads"));
            Assert.True(groups.CreateNewFavouritesRecordGroupForRecord(DramevioTableId.Applicant, 11, "Ann Lee"));
            Assert.Contains("failed validation", Assert.ThrowsAny<Exception>(() => groups.CreateNewFavouritesRecordGroup(DramevioTableId.Company, "HOT LEADS")).Message);
            var annLee = groups.RecordGroupManager.Items.Single(g => g.Name == "Ann Lee");
            var link = _database.Database.Tables.Tables["RecordGroupLink"].Rows.Cast<DataRow>().Single();
            Assert.Equal((annLee.Id, 11, 3), (Convert.ToInt32(link["RecordGroupId"]), Convert.ToInt32(link["RecordId"]), Convert.ToInt32(link["CreatedUserId"])));
            // A radar on the group, as the main application saves it (the modes are named there, not in this code).
            var radar = _database.Table("RecordGroupRadar", ("RecordGroupId", typeof(int)), ("RadarMode", typeof(byte)), ("Definition", typeof(string)));
            radar.Rows.Add(null, annLee.Id, 1, "<search name=\"Ann\"/>");

            // Another session of the user loads its groups: its own, by table then name; none for another user.
            var loaded = new RecordGroupSuperManager(User, Proxy, ManagerOptionMode.ContentList);
            loaded.LoadAllForUserIfNotLoaded();
            var mine = (RecordGroupManager)loaded.RecordGroupManager;
            Assert.Equal(new[] { ("Ann Lee", DramevioTableId.Applicant), ("Hot leads", DramevioTableId.Company) }, mine.ItemByTableIdUserAndRecordType(3, null, RecordGroupRecordType.User).Select(g => (g.Name, g.TableId)));
            Assert.Empty(mine.ItemByTableIdUserAndRecordType(4, null, null));
            var found = ((RecordGroupRadarManager)loaded.RecordGroupRadarManager).SelectFirstByRecordGroupId(annLee.Id);
            Assert.Equal((annLee.Id, "<search name=\"Ann\"/>"), (found.RecordGroupId, found.Definition));
        }

        [Fact]
        public void AGroupNeedsANameOfUpToAHundredCharactersThatNoOtherGroupOfItsOwnerHasForTheTable()
        {
            var groups = _database.Table("RecordGroup", ("Name", typeof(string)), ("TableId", typeof(int)), ("OwnerUserId", typeof(int)));
            groups.Rows.Add(1, "Hot leads", (int)DramevioTableId.Applicant, 3);
            var manager = new RecordGroupManager(User, Proxy, ManagerOptionMode.ContentList);
            manager.Select(DramevioTableId.Applicant);
            var validator = new RecordGroupValidator(manager);
            RecordGroup Group(string name, DramevioTableId table, int? owner) => new RecordGroup { Name = name, TableId = table, OwnerUserId = owner, RecordType = RecordGroupRecordType.Standard };

            Assert.False(validator.Validate(Group("HOT LEADS", DramevioTableId.Applicant, 3), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Group("hot leads", DramevioTableId.Applicant, null), WorkspaceAction.New, true));
            Assert.True(validator.Validate(Group("Hot leads", DramevioTableId.Applicant, 4), WorkspaceAction.New, true));
            Assert.True(validator.Validate(Group("Hot leads", DramevioTableId.Company, 3), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Group("", DramevioTableId.Company, 3), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Group(new string('g', 101), DramevioTableId.Company, 3), WorkspaceAction.New, true));
        }

        [Fact]
        public void ASharedGroupNeedsItsGroupAndItsUser()
        {
            var validator = new RecordGroupUserLinkValidator(new RecordGroupUserLinkManager(User, Proxy, ManagerOptionMode.ContentList));

            Assert.True(validator.Validate(new RecordGroupUserLink { RecordGroupId = 1, UserId = 4 }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new RecordGroupUserLink { RecordGroupId = 0, UserId = 4 }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new RecordGroupUserLink { RecordGroupId = 1, UserId = 0 }, WorkspaceAction.New, true));
        }

        [Fact]
        public void ACandidateSourcedByAPersonShowsThatPersonsNameAsItsSource()
        {
            var candidate = (RecordGroupLinkApplicant)new RecordGroupLinkApplicantAdaptor().CreateBusinessObject(new RecordGroupLinkApplicantSelectDto
                { SourceTableId = (int)DramevioTableId.SourcingPerson, SourcePersonFirstName = "Ann", SourcePersonLastName = "Smith", MediaChannelName = "Referral" });

            Assert.Equal(("Ann Smith", "Referral"), (candidate.PrimarySourceName, candidate.SubSourceName));
        }
    }
}
