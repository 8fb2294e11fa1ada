using System;
using System.Data;
using System.Linq;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Mediator;
using Ixledor.Dramevio.Report.References.BusinessLogic;
using Ixledor.Dramevio.Report.References.Enums;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.ReferenceReport
{
    [Collection("The program's static proxy and container")]
    public class ReferenceReportTests : IDisposable
    {
        private readonly LoggedOnDatabase _database = new LoggedOnDatabase();

        private StandInDatabase Database => _database.Database;

        private IDataProxy Proxy => DataProxy.StaticDataProxy;

        /// <summary>
        /// What the program has in its container when a report opens: the mediator, through which
        /// report parameters hear of filter changes, and the settings and currencies (read from the
        /// database, the SQL Server stand-in), whose default currency a report starts in; the user
        /// and the managers' mode as the log-on leaves them.
        /// </summary>
        public ReferenceReportTests()
        {
            var currencies = _database.Table("Currency", ("Code", typeof(string)), ("IsDefault", typeof(bool)));
            currencies.Rows.Add(1, "GBP", false);
            currencies.Rows.Add(2, "EUR", true);
            if (!IoC.IsRegistered<IDramevioMediatorMessageService>())
            {
                IoC.Register<IMediatorMessageService>(new MediatorMessageService());
                IoC.Register<IDramevioMediatorMessageService>(new DramevioMediatorMessageService());
            }
            IoC.Register<ICurrencyManager>(new CurrencyManager(Proxy));
            IoC.Register<ISettingSuperManager>(new SettingSuperManager(null, new GlobalSettingManager(Proxy, ManagerOptionMode.WriteThrough), new UserSettingManager(7, Proxy, ManagerOptionMode.WriteThrough), null));
        }

        public void Dispose() => _database.Dispose();

        /// <summary>
        /// The report's manager on the database (the SQL Server stand-in).
        /// </summary>
        private ReferenceReportItemManager Manager()
        {
            return new ReferenceReportItemManager(Proxy);
        }

        [Fact]
        public void ReportSendsItsFiltersAndListsTheReferencesFound()
        {
            Database.Results["rp_ReferencesSelect"] = LoggedOnDatabase.Result(("Id", 3), ("PersonId", 81), ("FirstName", "Ann"), ("ReferenceCompanyName", "Acme Ltd"), ("ReceivedDate", new DateTime(2024, 5, 2)));
            var parameters = new ReferenceReportParameters { SelectedReferenceStatusOption = ReferenceReportStatusOption.Received, ReceivedFromDate = new DateTime(2024, 5, 1) };
            parameters.CreatedUserIds.Add(4);
            parameters.CreatedUserIds.Add(9);

            var items = Manager().Select(parameters, 1, 20);

            var item = items.Single();
            Assert.Equal(new object[] { 81, "Ann", "Acme Ltd", new DateTime(2024, 5, 2) }, new object[] { item.PersonId, item.FirstName, item.ReferenceCompanyName, item.ReceivedDate });
            var sent = Database.Calls.Single(c => c.Text == "rp_ReferencesSelect").Parameters;
            Assert.Equal("4,9", sent["CreatedUserIds"]);
            Assert.Equal((byte)3, sent["ReferenceStatus"]);
            Assert.Equal(new DateTime(2024, 5, 1), sent["ReceivedFromDate"]);
            Assert.Equal(20, sent["EndRowNumber"]);
            Assert.Equal(2, parameters.CurrencyId);
        }

        [Fact]
        public void AReferenceRefreshedByItsIdReplacesItsRowAmongThoseTheReportListed()
        {
            DataTable References(params (int Id, string FirstName, DateTime? ReceivedDate)[] references)
            {
                var rows = new DataTable();
                rows.Columns.Add("Id", typeof(int));
                rows.Columns.Add("FirstName", typeof(string));
                rows.Columns.Add("ReceivedDate", typeof(DateTime));
                foreach (var reference in references)
                    rows.Rows.Add(reference.Id, reference.FirstName, (object)reference.ReceivedDate ?? DBNull.Value);
                return rows;
            }
            Database.Results["rp_ReferencesSelect"] = References((3, "Ann", null), (4, "Bob", null));
            var manager = Manager();
            manager.Select(new ReferenceReportParameters(), 1, 20);
            Database.Results["rp_ReferencesSelect"] = References((4, "Bob", new DateTime(2024, 6, 3)));

            manager.UpdateReportItem(4);

            Assert.Equal(new[] { (3, "Ann", (DateTime?)null), (4, "Bob", new DateTime(2024, 6, 3)) }, manager.Items.Select(i => (i.Id, i.FirstName, i.ReceivedDate)));
            var sent = Database.Calls.Last(c => c.Text == "rp_ReferencesSelect").Parameters;
            Assert.Equal(new object[] { 4, 7 }, new[] { sent["Id"], sent["UserId"] });
            Assert.False(sent.ContainsKey("ReferenceStatus"));
        }

        [Fact]
        public void ReceivedDatesApplyOnlyToReceivedReferences()
        {
            var parameters = new ReferenceReportParameters { SelectedReferenceStatusOption = ReferenceReportStatusOption.Received, ReceivedFromDate = new DateTime(2024, 5, 1), ReceivedToDate = new DateTime(2024, 6, 1) };
            Assert.True(parameters.IsReceivedDateEnabled);

            parameters.SelectedReferenceStatusOption = ReferenceReportStatusOption.Outstanding;

            Assert.False(parameters.IsReceivedDateEnabled);
            Assert.Null(parameters.ReceivedFromDate);
            Assert.Null(parameters.ReceivedToDate);
        }

        [Fact]
        public void ApplicantIdsOfTheReportComeFromTheListTheDatabaseGives()
        {
            Database.Results["rp_ReferencesApplicantIdsSelect"] = LoggedOnDatabase.Result(("Result", "<i Id=\"81\"/><i Id=\"95\"/>"));

            Assert.Equal(new[] { 81, 95 }, Manager().SelectApplicantIds(new ReferenceReportParameters()));
            Database.Results.Remove("rp_ReferencesApplicantIdsSelect");
            Assert.Null(Manager().SelectApplicantIds(new ReferenceReportParameters()));
        }
    }
}
