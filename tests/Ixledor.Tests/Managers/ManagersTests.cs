using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Reports.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.Managers
{
    public class ManagersTests
    {
        private readonly Credential _credential = new Credential { ServerName = "sql01", DatabaseName = "Managers" + Guid.NewGuid().ToString("N"), UserName = "ann", Password = "s3cret" };

        private StandInDatabase Database => StandInDatabase.Named(_credential.DatabaseName);

        private LanguageManager Languages() =>
            new LanguageManager(new InstanceUserProxy(new CommonUserObject { Id = 7 }), new DatabaseProxy(new ConnectionPoolSqlClient(_credential.GetConnectionString())), ManagerOptionMode.WriteThrough);

        private string[] ProceduresCalled() => Database.Calls.Where(c => c.Type == CommandType.StoredProcedure).Select(c => c.Text).ToArray();

        [Fact]
        public void ManagerCreatesReadsUpdatesAndDeletesARecordInTheDatabase()
        {
            var languages = Languages();
            var welsh = languages.CreateWorkSpaceForInsert().Item;
            welsh.Name = "Welsh";
            welsh.LanguageType = LanguageType.Business;
            welsh.Code = "cy-GB";
            Assert.True(languages.CommitAll());
            var id = languages.LastCommittedId;
            Assert.True(id > 0);

            var stored = languages.SelectFirst(id);
            Assert.Equal(("Welsh", "cy-GB", 7), (stored.Name, stored.Code, stored.CreatedUserId));

            languages.CreateWorkSpaceForModification(stored).Item.Name = "Cymraeg";
            Assert.True(languages.CommitAll());
            Assert.Equal("Cymraeg", languages.SelectFirst(id).Name);

            Assert.True(languages.DeleteItem(stored));
            Assert.Null(languages.SelectFirst(id));
            Assert.Equal(new[] { "ip_LanguageInsert", "ip_LanguageSelect", "ip_LanguageUpdate", "ip_LanguageSelect", "ip_LanguageDelete", "ip_LanguageSelect" }, ProceduresCalled());
        }

        [Fact]
        public void ReopeningAnEditOfTheSameRecordKeepsItsWorkspaceAndListItem()
        {
            var languages = Languages();
            var welsh = languages.CreateWorkSpaceForInsert().Item;
            (welsh.Name, welsh.LanguageType, welsh.Code) = ("Welsh", LanguageType.Business, "cy-GB");
            Assert.True(languages.CommitAll());
            var stored = languages.ItemById(languages.LastCommittedId);

            var first = languages.CreateWorkSpaceForModification(stored);
            var reopened = languages.CreateWorkSpaceForModification(stored);
            reopened.Item.Name = "Cymraeg";

            Assert.Same(first, reopened);
            Assert.Equal(new[] { reopened }, languages.WorkSpaces);
            Assert.Contains(stored, languages.Items);
            Assert.True(languages.CommitAll());
            Assert.Equal("Cymraeg", languages.SelectFirst(stored.Id).Name);
        }

        [Fact]
        public void LanguageLevelsComeInTheirDisplayOrderAlsoPastNine()
        {
            var items = LoggedOnDatabase.Table(Database, "ListItem", ("RecordType", typeof(int)), ("Name", typeof(string)), ("DisplayOrder", typeof(int)));
            items.Rows.Add(null, (int)DramevioListItemRecordType.LanguageLevels, "Fluent", 10);
            items.Rows.Add(null, (int)DramevioListItemRecordType.LanguageLevels, "Intermediate", 2);
            var listItems = new ListItemManager(null, new InstanceUserProxy(new CommonUserObject { Id = 7 }), new DatabaseProxy(new ConnectionPoolSqlClient(_credential.GetConnectionString())));
            listItems.Select();

            Assert.Equal(new[] { "Intermediate", "Fluent" }, listItems.ItemsByType(DramevioListItemRecordType.LanguageLevels).Select(i => i.Name));
        }

        [Fact]
        public void RecordTheValidatorRefusesSendsNothingToTheDatabase()
        {
            var languages = Languages();
            languages.CreateWorkSpaceForInsert().Item.LanguageType = LanguageType.Business;

            Assert.ThrowsAny<Exception>(() => languages.CommitAll());
            Assert.Empty(ProceduresCalled());
        }

        private sealed class YearlyDashboardManager : BaseDashboardManager
        {
            public YearlyDashboardManager() : base((IDataProxy)null, ManagerOptionMode.Select) { }

            public ICollection<IBaseDashboard> FillYears(ICollection<IBaseDashboard> items) => InterpolateByYears(items, item => 0, null);

            public IBaseDashboard Ratio(IBaseDashboard item) => NormaliseToRoundedFraction(item);
        }

        [Fact]
        public void AYearlyDashboardSeriesIsFilledWithOneRowAYear()
        {
            var filled = new YearlyDashboardManager().FillYears(new IBaseDashboard[] { new BaseDashboard { Year = 2020, Month = 1, Count1 = 4 }, new BaseDashboard { Year = 2022, Month = 1, Count1 = 6 } });

            Assert.Equal(new int?[] { 2020, 2021, 2022 }, filled.Select(item => item.Year));
            Assert.Equal(new int?[] { 4, null, 6 }, filled.Select(item => item.Count1));
        }

        [Fact]
        public void ADashboardSeriesOfOneRowOrWithoutDatesKeepsItsRows()
        {
            var single = new IBaseDashboard[] { new BaseDashboard { Year = 2021, Month = 1, Count1 = 5 } };
            Assert.Equal(single, new YearlyDashboardManager().FillYears(single));

            var undated = new IBaseDashboard[] { new BaseDashboard { Count1 = 3 }, new BaseDashboard { Year = 2022, Month = 1, Count1 = 6 } };
            Assert.Equal(undated, new YearlyDashboardManager().FillYears(undated));
        }

        [Fact]
        public void ADashboardRatioOverAZeroCountIsLeftAsItIs()
        {
            var item = new YearlyDashboardManager().Ratio(new BaseDashboard { Count1 = 5, Count2 = 0 });

            Assert.Equal<(int?, int?)>((5, 0), (item.Count1, item.Count2));
        }
    }
}
