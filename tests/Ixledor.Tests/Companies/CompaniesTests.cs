using System;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Validators;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.Companies
{
    [Collection("The program's static proxy and container")]
    public class CompaniesTests : IDisposable
    {
        private readonly Ixledor.Common.Interfaces.BusinessObjects.ICommonUserObject _previousUser = StaticUserProxy.UserProxy.User;

        public CompaniesTests()
        {
            // The logged-on user, as the launcher sets it.
            StaticUserProxy.UserProxy.User = new CommonUserObject { Id = 3 };
        }

        private static InstanceUserProxy User => new InstanceUserProxy(StaticUserProxy.UserProxy.User);

        public void Dispose() => StaticUserProxy.UserProxy.User = _previousUser;

        [Fact]
        public void ACompanyNeedsANameOfAtMost400CharactersAndAType()
        {
            var validator = new CompanyValidator(new CompanyManager());

            Assert.True(validator.Validate(new Company { Name = "Acme", IsCustomer = true }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new Company { Name = "Acme" }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new Company { Name = "", IsSupplier = true }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new Company { Name = new string('a', 401), IsAgency = true }, WorkspaceAction.New, true));
        }

        [Fact]
        public void AContactNeedsALevelAndIsRefusedWhenThePersonIsAlreadyAContactOfTheCompany()
        {
            var manager = new CompanyContactManager(User, null, ManagerOptionMode.ContentList);
            manager.AddItem(new CompanyContact { Id = 1, PersonId = 8, CompanyId = 2, ContactLevel = ContactLevel.Level3 });
            var validator = new CompanyContactValidator(manager);

            Assert.True(validator.Validate(new CompanyContact { PersonId = 8, CompanyId = 5, ContactLevel = ContactLevel.Level3 }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new CompanyContact { PersonId = 8, CompanyId = 2, ContactLevel = ContactLevel.Level3 }, WorkspaceAction.New, true));
            Assert.Equal("CompanyId", validator.FirstExceptionPropertyName());
            Assert.False(validator.Validate(new CompanyContact { PersonId = 9, CompanyId = 2, ContactLevel = ContactLevel.Invalid }, WorkspaceAction.New, true));
            // A new person gets its id when the contact is committed.
            Assert.True(validator.Validate(new CompanyContact { CompanyId = 2, ContactLevel = ContactLevel.Level3 }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new CompanyContact { CompanyId = 2, ContactLevel = ContactLevel.Level3 }, WorkspaceAction.New, true, true));
        }

        [Fact]
        public void ACreditCheckIsDatedBeforeItsNextCheckAndALimitHasAYearlyIntervalAndACurrency()
        {
            var validator = new CompanyCreditCheckValidator(new CompanyCreditCheckManager(User, null, ManagerOptionMode.ContentList));
            CompanyCreditCheck Check() => new CompanyCreditCheck { CompanyId = 2, CreditScoreSourceListItemId = 1, CheckedDate = DateTime.Today, NextCheckDate = DateTime.Today.AddMonths(6), CreditLimit = 5000, CreditLimitInterval = IntervalType.Years, CreditLimitCurrencyId = 1 };

            Assert.True(validator.Validate(Check(), WorkspaceAction.New, true));
            var future = Check();
            future.CheckedDate = DateTime.Today.AddDays(1);
            var late = Check();
            late.NextCheckDate = DateTime.Today;
            var monthly = Check();
            monthly.CreditLimitInterval = IntervalType.Months;
            var noCurrency = Check();
            noCurrency.CreditLimitCurrencyId = null;
            var negative = Check();
            negative.CreditLimit = -1;
            foreach (var bad in new[] { future, late, monthly, noCurrency, negative })
                Assert.False(validator.Validate(bad, WorkspaceAction.New, true));
            var noLimit = Check();
            noLimit.CreditLimit = null;
            noLimit.CreditLimitInterval = null;
            noLimit.CreditLimitCurrencyId = null;
            Assert.True(validator.Validate(noLimit, WorkspaceAction.New, true));
        }

        [Fact]
        public void ADepartmentNameIsUniqueInItsCompanyWhateverItsCase()
        {
            var manager = new CompanyDepartmentManager(User, null, ManagerOptionMode.ContentList);
            manager.AddItem(new CompanyDepartment { Id = 4, CompanyId = 2, Name = "Sales" });
            var validator = new CompanyDepartmentValidator(manager);

            Assert.False(validator.Validate(new CompanyDepartment { CompanyId = 2, Name = "SALES" }, WorkspaceAction.New, true));
            Assert.True(validator.Validate(new CompanyDepartment { Id = 4, CompanyId = 2, Name = "Sales" }, WorkspaceAction.Edit, true));
            Assert.True(validator.Validate(new CompanyDepartment { CompanyId = 2, Name = "Finance" }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new CompanyDepartment { CompanyId = 2 }, WorkspaceAction.New, true));
        }

        [Fact]
        public void ADepartmentIsSavedWithItsInvoiceAddressAndReadBackWithIt()
        {
            var databaseName = "Companies" + Guid.NewGuid().ToString("N");
            var proxy = new DatabaseProxy(new ConnectionPoolSqlClient($"Data Source=sql01;Initial Catalog={databaseName};User ID=ann;Password=s3cret"));
            var departments = new CompanyDepartmentManager(User, proxy, ManagerOptionMode.WriteThrough);
            var sales = departments.CreateWorkSpaceForInsert().Item;
            sales.CompanyId = 2;
            sales.Name = "Sales";
            sales.InvoiceCompanyAddressId = 6;

            Assert.True(departments.CommitAll());
            Assert.Equal(6, Convert.ToInt32(StandInDatabase.Named(databaseName).Tables.Tables["CompanyDepartment"].Rows[0]["InvoiceCompanyAddressId"]));
            Assert.Equal(6, new CompanyDepartmentManager(User, proxy, ManagerOptionMode.WriteThrough).Select(2).Single().InvoiceCompanyAddressId);
        }
    }
}
