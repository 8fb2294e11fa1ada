using System;
using System.Data;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Xunit;

namespace Ixledor.Tests.Search
{
    [Collection("The program's static proxy and container")]
    public class SearchDataTests
    {
        private static readonly DramevioTableId[] Areas = { DramevioTableId.Company, DramevioTableId.Applicant };

        [Fact]
        public void SavedSearchesAreFoundByNameAndTheQuickSearchSendsWhatItsTextIs()
        {
            using (var database = new LoggedOnDatabase())
            {
                var searches = new SearchManager((IUserProxy)null, null);
                foreach (var name in new[] { "Leads", "Nurses", null })
                {
                    var search = searches.CreateWorkSpaceForInsert().Item;
                    (search.Name, search.TableId, search.OwnerUserId, search.Definition) = (name, DramevioTableId.Applicant, 7, "<Search/>");
                    if (name == null)
                        Assert.ThrowsAny<Exception>(() => searches.CommitAll());
                    else
                        Assert.True(searches.CommitAll());
                }
                var saved = new SearchManager((IUserProxy)null, null);
                saved.SelectAllForUser(7);
                var nurses = saved.ItemByOwnerTableAndName(7, DramevioTableId.Applicant, "NURSES");
                Assert.True(saved.SaveSearch(nurses, "Night nurses", "<Search Shift=\"Night\"/>"));
                Assert.True(saved.IsDuplicate(new Ixledor.Dramevio.BusinessObjects.Search { Name = "leads" }));
                Assert.Equal("<Search Shift=\"Night\"/>", new SearchManager((IUserProxy)null, null).SelectFirst(nurses.Id, true).Definition);

                var found = new DataTable();
                found.Columns.Add("RecordId", typeof(int));
                found.Columns.Add("Name", typeof(string));
                found.Columns.Add("TableId", typeof(int));
                found.Rows.Add(55, "Acme Ltd", (int)DramevioTableId.Company);
                found.Rows.Add(31, "Acme Smith", (int)DramevioTableId.Applicant);
                database.Database.Results["ip_SearchGlobal"] = found;
                var quick = new SearchGlobalManager((IUserProxy)null, null);
                Assert.Empty(quick.Select(Areas, "  "));
                Assert.Equal(new[] { (55, DramevioTableId.Company), (31, DramevioTableId.Applicant) }, quick.Select(Areas, " acme ").Select(r => (r.RecordId, r.TableId)));
                quick.Select(Areas, "1234");
                quick.Select(Areas, "ann@acme.test");
                var sent = database.Database.Calls.Where(c => c.Text == "ip_SearchGlobal").Select(c => c.Parameters).ToList();
                Assert.Equal(("acme%", "%acme%", null, "2,1"), (sent[0]["Name"], sent[0]["Reference"], sent[0]["Id"], sent[0]["TableIds"]));
                Assert.Equal((1234, true, null), (sent[1]["Id"], sent[1]["IncludeInactiveRecords"], sent[1]["Name"]));
                Assert.Equal(("tset.emca@nna", null), (sent[2]["EmailAddress"], sent[2]["Name"]));
            }
        }

        [Fact]
        public void PagingThroughAResultGivesPagesOfPageSizeRowsThatDoNotOverlap()
        {
            var result = new Ixledor.Dramevio.BusinessObjects.SearchResult(1, 100);
            Assert.True(result.NextPage());
            Assert.Equal((31, 60), (result.FirstRowNumber, result.LastRowNumber));
            Assert.True(result.PreviousPage());
            Assert.Equal((1, 30), (result.FirstRowNumber, result.LastRowNumber));
        }

        [Fact]
        public void ReloadingTheDefinitionOfASearchNoLongerStoredGivesFalse()
        {
            using (new LoggedOnDatabase())
            {
                Assert.False(new SearchManager((IUserProxy)null, null).LoadAndAssignDefinition(new Ixledor.Dramevio.BusinessObjects.Search { Id = 99 }));
            }
        }
    }
}
