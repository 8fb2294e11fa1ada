using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Validators;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.Placements
{
    [Collection("The program's static proxy and container")]
    public class PlacementsTests : IDisposable
    {
        private readonly Ixledor.Common.Interfaces.BusinessObjects.ICommonUserObject _previousUser = StaticUserProxy.UserProxy.User;

        private readonly string _databaseName = "Placements" + Guid.NewGuid().ToString("N");

        public PlacementsTests()
        {
            // The logged-on user, as the launcher sets it.
            StaticUserProxy.UserProxy.User = new CommonUserObject { Id = 3 };
        }

        public void Dispose() => StaticUserProxy.UserProxy.User = _previousUser;

        private static InstanceUserProxy User => new InstanceUserProxy(StaticUserProxy.UserProxy.User);

        private DatabaseProxy Proxy => new DatabaseProxy(new ConnectionPoolSqlClient($"Data Source=sql01;Initial Catalog={_databaseName};User ID=ann;Password=s3cret"));

        private System.Data.DataTable Table(string name, params (string Name, Type Type)[] columns)
        {
            var table = StandInDatabase.Named(_databaseName).Tables.Tables.Add(name);
            foreach (var column in columns)
                table.Columns.Add(column.Name, column.Type);
            return table;
        }

        [Fact]
        public void AContractIsSentBeforeItIsReceivedAndNeitherLiesInTheFuture()
        {
            var validator = new ContractPeriodActivityValidator(new ContractPeriodActivityManager(User, Proxy, ManagerOptionMode.ContentList));
            ContractPeriodActivity Activity(DateTime? sent, DateTime? received) => new ContractPeriodActivity { ContractPeriodId = 20, RecipientRecordId = 8, SentDateTime = sent, ReceivedDateTime = received };

            Assert.True(validator.Validate(Activity(DateTime.Today.AddDays(-3), DateTime.Today), WorkspaceAction.New, true));
            Assert.True(validator.Validate(Activity(null, null), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Activity(DateTime.Today, DateTime.Today.AddDays(-3)), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Activity(DateTime.Today.AddDays(1), null), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Activity(null, DateTime.Today.AddDays(1)), WorkspaceAction.New, true));
        }

        [Fact]
        public void AStandardPlacementNeedsItsWorkTypeTitleDatesAndAtCommitItsJobAndCurrencies()
        {
            var validator = new PlacementValidator(new PlacementManager(User, Proxy, ManagerOptionMode.ContentList));
            Placement Standard() => new Placement
            {
                RecordType = PlacementSource.Standard, WorkType = WorkType.Temporary, Status = PlacementStatus.Active, JobTitle = "Welder",
                PersonId = 8, JobId = 4, CompanyId = 2, CompanyContactId = 6, FilledByUserId = 3, PaymentCurrencyId = 1, ChargeCurrencyId = 1,
                EmploymentType = BusinessType.Paye, WorkCapacity = WorkCapacity.FullTime, StartDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 6, 30)
            };

            Assert.True(validator.Validate(Standard(), WorkspaceAction.New, true, true));

            var untitled = Standard();
            untitled.JobTitle = "";
            Assert.False(validator.Validate(untitled, WorkspaceAction.New, true));

            var backwards = Standard();
            backwards.EndDate = new DateTime(2023, 12, 31);
            Assert.False(validator.Validate(backwards, WorkspaceAction.New, true));

            var open = Standard();
            open.EndDate = null;
            Assert.False(validator.Validate(open, WorkspaceAction.New, true));
            open.WorkType = WorkType.Override;
            Assert.True(validator.Validate(open, WorkspaceAction.New, true));

            var jobless = Standard();
            jobless.JobId = null;
            Assert.True(validator.Validate(jobless, WorkspaceAction.New, true, false));
            Assert.False(validator.Validate(jobless, WorkspaceAction.New, true, true));
        }

        [Fact]
        public void TimeOffMayNotOverlapOtherTimeOffOfThePlacement()
        {
            Table("PlacementTimeOff", ("Id", typeof(int)), ("PlacementId", typeof(int)), ("StartDate", typeof(DateTime)), ("NumberOfDays", typeof(int)))
                .Rows.Add(1, 5, new DateTime(2024, 5, 6), 5);
            var manager = new PlacementTimeOffManager(new Ixledor.Dramevio.DataAccessObjects.PlacementTimeOffDao(Proxy), new Ixledor.Dramevio.Adaptors.PlacementTimeOffAdaptor(), ManagerOptionMode.ContentList, User);
            manager.Select(null, 5, null, null);
            var validator = new PlacementTimeOffValidator(manager);
            PlacementTimeOff TimeOff(int placementId, int from, int days) => new PlacementTimeOff { PlacementId = placementId, CategoryId = 2, NumberOfDays = days, StartDate = new DateTime(2024, 5, from) };

            Assert.False(validator.Validate(TimeOff(5, 9, 5), WorkspaceAction.New, true));
            Assert.True(validator.Validate(TimeOff(5, 11, 5), WorkspaceAction.New, true));
            Assert.True(validator.Validate(TimeOff(6, 9, 5), WorkspaceAction.New, true));
        }

        [Fact]
        public void ASplitFeeGoesToAPersonAssociateBillingLevelOrCompany()
        {
            var validator = new SplitFeeValidator(new SplitFeeManager(User, Proxy, ManagerOptionMode.ContentList));
            SplitFee Fee(DramevioTableId recipient) => new SplitFee { SourceTableId = DramevioTableId.Placement, SourceRecordId = 5, PersonId = 8, RecipientTableId = recipient, RecipientRecordId = 3, Value = 50, ValueType = DramevioValuePercentageType.Percentage };

            Assert.True(validator.Validate(Fee(DramevioTableId.Person), WorkspaceAction.New, true));
            Assert.True(validator.Validate(Fee(DramevioTableId.Company), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Fee(DramevioTableId.Job), WorkspaceAction.New, true));
        }
    }
}
