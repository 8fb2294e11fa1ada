using System;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Validators;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.Keywords
{
    [Collection("The program's static proxy and container")]
    public class KeywordsTests
    {
        private readonly string _databaseName = "Keywords" + Guid.NewGuid().ToString("N");

        private DatabaseProxy Proxy => new DatabaseProxy(new ConnectionPoolSqlClient($"Data Source=sql01;Initial Catalog={_databaseName};User ID=ann;Password=s3cret"));

        private System.Data.DataTable Table(string name) => LoggedOnDatabase.Table(StandInDatabase.Named(_databaseName), name, ("Name", typeof(string)));

        [Fact]
        public void TheSuperManagerAddsKeywordsAndTheirRelationshipsAndListsTheCategoriesOfTheirAreaWithTheirParents()
        {
            var categories = Table("KeywordCategory");
            categories.Columns.Add("ParentKeywordCategoryId", typeof(int));
            categories.Rows.Add(1, "Technology", null);
            categories.Rows.Add(2, "Languages", 1);
            categories.Rows.Add(3, "Soft skills", null);
            var user = new InstanceUserProxy(new CommonUserObject { Id = 4 });
            var keywords = new KeywordSuperManager(new KeywordManager(user, Proxy, ManagerOptionMode.ContentList), new KeywordAliasManager(user, Proxy, ManagerOptionMode.ContentList),
                new KeywordCategoryManager(user, Proxy, ManagerOptionMode.ContentList), new KeywordRelationshipManager(user, Proxy, ManagerOptionMode.ContentList),
                new RecordTableAssociationManager(user, Proxy, ManagerOptionMode.ContentList), new UserGroupManager(user, Proxy, ManagerOptionMode.ContentList), new KeywordRecordLinkManager(user, Proxy, ManagerOptionMode.ContentList));

            var java = keywords.AddNewKeyword("Java", 2);
            var listening = keywords.AddNewKeyword("Listening", 3);
            Assert.Contains("failed validation", Assert.ThrowsAny<Exception>(() => keywords.AddNewKeyword("Java", 3)).Message);
            Assert.True(keywords.AddTableAssociation(java.Id, DramevioTableId.Applicant, 4));
            Assert.True(keywords.AddTableAssociation(listening.Id, DramevioTableId.Contact, 4));
            using (new LoggedOnDatabase(4))
                Assert.True(keywords.AddKeywordRelationship(listening, java));
            Assert.Equal((2, 1), StandInDatabase.Named(_databaseName).Tables.Tables["KeywordRelationship"].Rows.Cast<System.Data.DataRow>().Select(r => ((int)r["ChildKeywordId"], (int)r["ParentKeywordId"])).Single());

            Assert.Equal(new[] { "Languages", "Technology" }, keywords.GetCategoriesForArea(DramevioTableId.Applicant).Select(c => c.Name));
            Assert.Equal(new[] { "Java" }, keywords.FilterKeywords(DramevioTableId.Applicant, "AV").Select(k => k.Name));
            Assert.Empty(keywords.FilterKeywords(DramevioTableId.Contact, "av"));
            Assert.True(keywords.HasAnyKeywordsForTableAndCategoryId(DramevioTableId.Contact, 3));
            Assert.False(keywords.HasAnyKeywordsForTableAndCategoryId(DramevioTableId.Contact, 2));
        }

        [Fact]
        public void ANewKeywordNeedsACategoryAndANameOfUpToSixtyCharactersThatNoKeywordHas()
        {
            var keywords = Table("Keyword");
            keywords.Columns.Add("KeywordCategoryId", typeof(int));
            keywords.Rows.Add(3, "Java", 2);
            var manager = new KeywordManager(new InstanceUserProxy(new CommonUserObject { Id = 4 }), Proxy, ManagerOptionMode.ContentList);
            var validator = new KeywordValidator(manager);
            var keyword = manager.CreateWorkSpaceForInsert(null).Item;
            keyword.KeywordCategoryId = 2;

            keyword.Name = " Java ";
            Assert.False(validator.Validate(keyword, WorkspaceAction.New, true));
            keyword.Name = "Kotlin";
            Assert.True(validator.Validate(keyword, WorkspaceAction.New, true));
            keyword.Name = new string('k', 61);
            Assert.False(validator.Validate(keyword, WorkspaceAction.New, true));
            keyword.Name = "Kotlin";
            keyword.KeywordCategoryId = 0;
            Assert.False(validator.Validate(keyword, WorkspaceAction.New, true));
        }

        [Fact]
        public void AnAliasNameMayNotRepeatForTheSameKeyword()
        {
            var aliases = Table("KeywordAlias");
            aliases.Columns.Add("KeywordId", typeof(int));
            aliases.Rows.Add(1, "JS", 8);
            var validator = new KeywordAliasValidator(new KeywordAliasManager(Proxy, ManagerOptionMode.ContentList));

            Assert.False(validator.Validate(new KeywordAlias { Name = "js", KeywordId = 8 }, WorkspaceAction.New, true));
            Assert.True(validator.Validate(new KeywordAlias { Name = "js", KeywordId = 9 }, WorkspaceAction.New, true));
            Assert.True(validator.Validate(new KeywordAlias { Id = 1, Name = "JS", KeywordId = 8 }, WorkspaceAction.Edit, true));
        }

        [Fact]
        public void AnAliasNameGivenWithOuterSpacesKeepsTheAliasTheKeywordHas()
        {
            var aliases = Table("KeywordAlias");
            aliases.Columns.Add("KeywordId", typeof(int));
            aliases.Rows.Add(1, "JS", 8);
            var manager = new KeywordAliasManager(new InstanceUserProxy(new CommonUserObject { Id = 4 }), Proxy, ManagerOptionMode.ContentList);
            manager.Select();

            Assert.True(manager.UpdateAliasNamesForKeyword(8, new[] { " JS " }));
            Assert.Equal(new object[] { "JS" }, aliases.Rows.Cast<System.Data.DataRow>().Select(r => r["Name"]));
        }

        [Fact]
        public void SettingTheChildrenOfAKeywordKeepsTheChildItStillHasAndAddsTheNewOne()
        {
            var relationships = Table("KeywordRelationship");
            relationships.Columns.Add("ParentKeywordId", typeof(int));
            relationships.Columns.Add("ChildKeywordId", typeof(int));
            relationships.Rows.Add(1, null, 5, 7);
            var manager = new KeywordRelationshipManager(new InstanceUserProxy(new CommonUserObject { Id = 4 }), Proxy, ManagerOptionMode.ContentList);
            manager.Select();

            Assert.True(manager.SetChildKeywords(new[] { manager.Items.Single(), new KeywordRelationship { ChildKeywordId = 9 } }, 5));
            Assert.Equal(new[] { 7, 9 }, manager.GetRelationshipsForKeywordById(5).Select(r => r.ChildKeywordId).OrderBy(id => id));
        }
    }
}
