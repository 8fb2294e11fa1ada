using System;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Validators;
using Xunit;

namespace Ixledor.Tests.Placements
{
    [Collection("The program's static proxy and container")]
    public class PlacementsTests : IDisposable
    {
        // The program as the log-on leaves it, user 3 logged on.
        private readonly LoggedOnDatabase _database = new LoggedOnDatabase(3);

        public void Dispose() => _database.Dispose();

        private static InstanceUserProxy User => new InstanceUserProxy(StaticUserProxy.UserProxy.User);

        private static IDataProxy Proxy => DataProxy.StaticDataProxy;

        [Fact]
        public void PlacementsAreSavedAndReadBackAndAContractIsExtendedWithItsContracts()
        {
            var tasks = new TaskTriggers();
            var placements = new PlacementManager(User, Proxy, ManagerOptionMode.WriteThrough);
            Placement Standard(string title, DateTime start, DateTime end) => new Placement
            {
                RecordType = PlacementSource.Standard, WorkType = WorkType.Temporary, Status = PlacementStatus.Active, JobTitle = title, PersonId = 8, JobId = 4, CompanyId = 2, CompanyContactId = 6,
                FilledByUserId = 3, PaymentCurrencyId = 1, ChargeCurrencyId = 1, EmploymentType = BusinessType.Paye, WorkCapacity = WorkCapacity.FullTime, StartDate = start, EndDate = end
            };
            placements.CreateWorkSpaceForInsert(Standard("Welder", new DateTime(2024, 1, 1), new DateTime(2024, 6, 30)));
            placements.CreateWorkSpaceForInsert(Standard("Fitter", DateTime.Today.AddDays(10), DateTime.Today.AddDays(19)));
            Assert.True(placements.CommitAll());
            placements.CreateWorkSpaceForInsert(Standard("", DateTime.Today, DateTime.Today));
            Assert.Contains("failed validation", Assert.ThrowsAny<Exception>(() => placements.CommitAll()).Message);
            Assert.Equal(2, _database.ProceduresCalled().Count(p => p == "ip_PlacementInsert"));

            var saved = placements.SelectForJob(4).Cast<Placement>().OrderBy(p => p.JobTitle).ToList();
            Assert.Equal(new[] { ("Fitter", 10, PlacementCalculatedStatus.NotStarted), ("Welder", 182, PlacementCalculatedStatus.TimeExpired) }, saved.Select(p => (p.JobTitle, p.DaysInPlacement, p.PlacementCurrentStatus)));
            Assert.Equal(saved.Select(p => p.Id).OrderBy(id => id), tasks.Raised.Where(t => t.Table == DramevioTableId.Placement && t.Action == TaskTriggerAreaAction.FirstCommit).Select(t => t.RecordId).OrderBy(id => id));

            // The placement's contract is extended, with a contract each for the client's contact and the worker.
            var contracts = new ContractPeriodSuperManager(new ContractPeriodManager(User, Proxy, ManagerOptionMode.WriteThrough), new ContractPeriodActivityManager(User, Proxy, ManagerOptionMode.WriteThrough));
            Assert.True(contracts.AddExtension(saved[1].Id, ContractPeriodContractOption.BothContracts, new DateTime(2024, 7, 1), new DateTime(2024, 9, 30), "Extended", 6, 8));
            var period = _database.Database.Tables.Tables["ContractPeriod"].Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal((saved[1].Id, (byte)ContractPeriodContractOption.BothContracts), (Convert.ToInt32(period["PlacementId"]), Convert.ToByte(period["ContractOption"])));
            Assert.Equal(new[] { (period["Id"], (int)DramevioTableId.Contact, 6, (byte)ContractPeriodActivityTransportMethod.Email), (period["Id"], (int)DramevioTableId.Applicant, 8, (byte)ContractPeriodActivityTransportMethod.Email) },
                _database.Database.Tables.Tables["ContractPeriodActivity"].Rows.Cast<System.Data.DataRow>().Select(a => (a["ContractPeriodId"], Convert.ToInt32(a["RecipientTableId"]), Convert.ToInt32(a["RecipientRecordId"]), Convert.ToByte(a["SendMethod"]))));
        }

        [Fact]
        public void EachExtensionKeepsItsStartAndClosesThePreviousPeriodTheDayBefore()
        {
            ContractPeriodManager Periods() => new ContractPeriodManager(User, Proxy, ManagerOptionMode.WriteThrough);
            Assert.True(Periods().AddInitialPeriod(5, new DateTime(2024, 1, 1), new DateTime(2024, 6, 30), ContractPeriodContractOption.AddSingleInitialPeriod));

            // The first extension loads the placement's periods itself; the second finds them loaded, as a screen holds them.
            var contracts = new ContractPeriodSuperManager(Periods(), new ContractPeriodActivityManager(User, Proxy, ManagerOptionMode.WriteThrough));
            Assert.True(contracts.AddExtension(5, ContractPeriodContractOption.WorkerContract, new DateTime(2024, 7, 1), new DateTime(2024, 9, 30), "First", 6, 8));
            Assert.True(contracts.AddExtension(5, ContractPeriodContractOption.WorkerContract, new DateTime(2024, 10, 1), new DateTime(2024, 12, 31), "Second", 6, 8));
            // One with no contract option is refused, as the validator says, and changes nothing.
            Assert.Contains("ContractOption", Assert.ThrowsAny<Exception>(() => contracts.AddExtension(5, ContractPeriodContractOption.None, new DateTime(2025, 1, 1), new DateTime(2025, 3, 31), "Third", 6, 8)).Message);

            Assert.Equal(3, _database.ProceduresCalled().Count(p => p == "ip_ContractPeriodInsert"));
            // The first period starts and the last ends with the placement (no dates of their own).
            Assert.Equal(new[] { ((DateTime?)null, (DateTime?)new DateTime(2024, 6, 30)), (new DateTime(2024, 7, 1), new DateTime(2024, 9, 30)), (new DateTime(2024, 10, 1), null) },
                _database.Database.Tables.Tables["ContractPeriod"].Rows.Cast<System.Data.DataRow>().Select(p => (p["StartDate"] as DateTime?, p["EndDate"] as DateTime?)));
        }

        [Fact]
        public void APeriodInsideANeighbourEndsTheNeighbourAtItsStart()
        {
            var table = _database.Table("ContractPeriod", ("PlacementId", typeof(int)), ("StartDate", typeof(DateTime)), ("EndDate", typeof(DateTime)), ("ContractOption", typeof(byte)));
            table.Rows.Add(null, 5, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), ContractPeriodContractOption.WorkerContract);
            table.Rows.Add(null, 5, new DateTime(2024, 3, 1), new DateTime(2024, 4, 30), ContractPeriodContractOption.WorkerContract);
            var periods = new ContractPeriodManager(User, Proxy, ManagerOptionMode.WriteThrough);
            periods.Select(5, false);

            periods.UpdateSurroundingPeriodEntries(periods.Items.Single(p => p.StartDate == new DateTime(2024, 3, 1)));

            var neighbour = periods.WorkspaceById(1).Item;
            Assert.Equal(((DateTime?)new DateTime(2024, 1, 1), (DateTime?)new DateTime(2024, 3, 1)), (neighbour.StartDate, neighbour.EndDate));
        }

        [Fact]
        public void ASuperManagerBuiltOnTheProxiesExtendsAContractThroughItsOwnManagers()
        {
            var contracts = new ContractPeriodSuperManager(User, Proxy, ManagerOptionMode.WriteThrough);
            Assert.True(contracts.AddExtension(5, ContractPeriodContractOption.ClientContract, new DateTime(2024, 7, 1), new DateTime(2024, 9, 30), "Extended", 6, 8));
            Assert.Equal(new[] { ((int)DramevioTableId.Contact, 6) },
                _database.Database.Tables.Tables["ContractPeriodActivity"].Rows.Cast<System.Data.DataRow>().Select(a => (Convert.ToInt32(a["RecipientTableId"]), Convert.ToInt32(a["RecipientRecordId"]))));
        }

        [Fact]
        public void ThePlacementDataOfAJobCarriesTheJobsAgencyCompanies()
        {
            XmlDataHelper.RegisterObjectType(typeof(Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects.IJobAgencyCompanyLink), typeof(JobAgencyCompanyLink));
            _database.Table("PlacementData", ("JobId", typeof(int)), ("AgencyCompanyData", typeof(string))).Rows.Add(1, 4, "<a Id=\"2\" JobId=\"4\" AgencyCompanyId=\"9\" TierLevel=\"1\"/>");

            var data = (PlacementData)new PlacementManager(User, Proxy, ManagerOptionMode.ContentList).SelectDataUsingJob(4, null);
            Assert.Equal(new[] { (4, 9) }, data.AgencyCompanies.Select(a => (a.JobId, a.AgencyCompanyId)));
        }

        [Fact]
        public void ClosingAPlacementSendsTheCallersChoiceOfRecalculatingItsEstimatedValue()
        {
            var placements = new PlacementManager(User, Proxy, ManagerOptionMode.WriteThrough);
            placements.UpdateStatusAndEndDate(new Placement { Id = 5 }, PlacementStatus.Closed, new DateTime(2024, 6, 30), true, 3, false);
            placements.IsEstimatedValueUpdated = false;
            placements.UpdateStatusAndEndDate(new Placement { Id = 5 }, PlacementStatus.Closed, new DateTime(2024, 6, 30), true, 3, true);

            Assert.Equal(new object[] { false, true }, _database.Database.Calls.Where(c => c.Text == "ip_PlacementCloseUpdate").Select(c => c.Parameters["UpdateValue"]));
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
        public void AContractSentAndReceivedEarlierTodayIsNotInTheFuture()
        {
            var validator = new ContractPeriodActivityValidator(new ContractPeriodActivityManager(User, Proxy, ManagerOptionMode.ContentList));
            var now = DateTime.Now;

            Assert.True(validator.Validate(new ContractPeriodActivity { ContractPeriodId = 20, RecipientRecordId = 8, SentDateTime = now, ReceivedDateTime = now }, WorkspaceAction.New, true));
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
        public void AStandardPlacementWithNoCompanyContactIsRefused()
        {
            var validator = new PlacementValidator(new PlacementManager(User, Proxy, ManagerOptionMode.ContentList));
            var placement = new Placement
            {
                RecordType = PlacementSource.Standard, WorkType = WorkType.Temporary, Status = PlacementStatus.Active, JobTitle = "Welder",
                PersonId = 8, JobId = 4, CompanyId = 2, FilledByUserId = 3, PaymentCurrencyId = 1, ChargeCurrencyId = 1,
                EmploymentType = BusinessType.Paye, WorkCapacity = WorkCapacity.FullTime, StartDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 6, 30)
            };

            Assert.False(validator.Validate(placement, WorkspaceAction.New, true, true));
        }

        [Fact]
        public void TimeOffMayNotOverlapOtherTimeOffOfThePlacement()
        {
            _database.Table("PlacementTimeOff", ("PlacementId", typeof(int)), ("StartDate", typeof(DateTime)), ("NumberOfDays", typeof(int)))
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

        [Fact]
        public void ARebateStageOfAFixedAmountIsValidAndOnlyAPercentageIsLimitedTo100()
        {
            var validator = new RebateStageValidator(null);
            RebateStage Stage(DramevioValuePercentageType type, decimal value) => new RebateStage { TableId = DramevioTableId.Placement, RecordId = 5, RebateValue = value, RebateValueType = type, RebateIncrement = 2 };

            Assert.True(validator.Validate(Stage(DramevioValuePercentageType.Value, 250M), WorkspaceAction.New, true));
            Assert.True(validator.Validate(Stage(DramevioValuePercentageType.Percentage, 100M), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Stage(DramevioValuePercentageType.Percentage, 100.01M), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Stage(DramevioValuePercentageType.Value, -1M), WorkspaceAction.New, true));
        }
    }
}
