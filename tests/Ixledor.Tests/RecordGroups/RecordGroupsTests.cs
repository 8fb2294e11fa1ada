using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.RecordGroups
{
    [Collection("The program's static proxy and container")]
    public class RecordGroupsTests : IDisposable
    {
        private readonly Ixledor.Common.Interfaces.BusinessObjects.ICommonUserObject _previousUser = StaticUserProxy.UserProxy.User;

        public RecordGroupsTests()
        {
            // The logged-on user, as the launcher sets it: the groups' DAO reads it.
            StaticUserProxy.UserProxy.User = new CommonUserObject { Id = 3 };
        }

        public void Dispose() => StaticUserProxy.UserProxy.User = _previousUser;

        private readonly string _databaseName = "RecordGroups" + Guid.NewGuid().ToString("N");

        private DatabaseProxy Proxy => new DatabaseProxy(new ConnectionPoolSqlClient($"Data Source=sql01;Initial Catalog={_databaseName};User ID=ann;Password=s3cret"));

        private static InstanceUserProxy User => new InstanceUserProxy(StaticUserProxy.UserProxy.User);

        [Fact]
        public void AGroupNeedsANameOfUpToAHundredCharactersThatNoOtherGroupOfItsOwnerHasForTheTable()
        {
            var groups = StandInDatabase.Named(_databaseName).Tables.Tables.Add("RecordGroup");
            groups.Columns.Add("Id", typeof(int));
            groups.Columns.Add("Name", typeof(string));
            groups.Columns.Add("TableId", typeof(int));
            groups.Columns.Add("OwnerUserId", typeof(int));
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
    }
}
