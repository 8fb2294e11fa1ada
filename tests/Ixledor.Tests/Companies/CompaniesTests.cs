using System;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects.MandatoryFields;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Mediator;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Validators;
using Xunit;

namespace Ixledor.Tests.Companies
{
    [Collection("The program's static proxy and container")]
    public class CompaniesTests : IDisposable
    {
        // The program as the log-on leaves it, user 3 logged on.
        private readonly LoggedOnDatabase _database = new LoggedOnDatabase(3);

        private static IDataProxy Proxy => DataProxy.StaticDataProxy;

        private static InstanceUserProxy User => new InstanceUserProxy(StaticUserProxy.UserProxy.User);

        public void Dispose() => _database.Dispose();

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
        public void ACreditCheckIsSavedWithItsCreditLimitOptionAndReadBackWithIt()
        {
            var checks = new CompanyCreditCheckManager(User, Proxy, ManagerOptionMode.WriteThrough);
            var check = checks.CreateWorkSpaceForInsert().Item;
            (check.CompanyId, check.CreditScoreSourceListItemId, check.CheckedDate, check.CreditLimitOption) = (2, 1, DateTime.Today, 2);

            Assert.True(checks.CommitAll());
            Assert.Equal(2, Convert.ToInt32(_database.Database.Tables.Tables["CompanyCreditCheck"].Rows[0]["CreditLimitOption"]));
            Assert.Equal(2, new CompanyCreditCheckManager(User, Proxy, ManagerOptionMode.WriteThrough).Select(2).Single().CreditLimitOption);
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
            var departments = new CompanyDepartmentManager(User, Proxy, ManagerOptionMode.WriteThrough);
            var sales = departments.CreateWorkSpaceForInsert().Item;
            sales.CompanyId = 2;
            sales.Name = "Sales";
            sales.InvoiceCompanyAddressId = 6;

            Assert.True(departments.CommitAll());
            Assert.Equal(6, Convert.ToInt32(_database.Database.Tables.Tables["CompanyDepartment"].Rows[0]["InvoiceCompanyAddressId"]));
            Assert.Equal(6, new CompanyDepartmentManager(User, Proxy, ManagerOptionMode.WriteThrough).Select(2).Single().InvoiceCompanyAddressId);
        }

        [Fact]
        public void TheSuperManagersSaveNewCompaniesWithWhatTheyRecruitForAndTheirContactsAndRefuseOneOfEach()
        {
            var categories = _database.Table("ListItem", ("RecordType", typeof(int)), ("SystemType", typeof(int)), ("IsDefault", typeof(bool)), ("Name", typeof(string)));
            categories.Rows.Add(32, (int)DramevioListItemRecordType.DocumentSubCategory, (int)DocumentType.Image, true, "Images");
            categories.Rows.Add(33, (int)DramevioListItemRecordType.DocumentSubCategory, (int)DocumentType.ProfileImage, true, "Profile images");
            // What the log-on and the launcher register (the global settings, the mediator), then what the main application registers and hands in.
            var settings = new GlobalSettingManager(Proxy);
            IoC.Register<IGlobalSettingManager>(settings);
            if (!IoC.IsRegistered<IDramevioMediatorMessageService>())
            {
                IoC.Register<IMediatorMessageService>(new MediatorMessageService());
                IoC.Register<IDramevioMediatorMessageService>(new DramevioMediatorMessageService());
            }
            IoC.Register<ICompanyManager>(new CompanyManager(User, Proxy));
            IoC.Register<ICompanyContactManager>(new CompanyContactManager(User, Proxy));
            IoC.Register<IRecordTableAssociationManager>(new RecordTableAssociationManager(Proxy));
            IoC.Register<IListItemManager>(new ListItemManager(null, User, Proxy));
            var binaryDataHelper = new BinaryDataHelper("s3cret");
            // A new record's screen has a super manager of its own; the user field panel reports its fields (none here) assigned and valid.
            CompanySuperManager Company(string name, bool isCustomer, params int[] recruitsFor)
            {
                var company = new CompanySuperManager(null, new MandatoryFieldsCompany { AddressOption = MandatoryFieldEitherAllOption.Any }, null, null, null, null, new DocumentSuperManager(binaryDataHelper, null, User, Proxy),
                    null, null, new ApplicantTypeLinkManager(User, Proxy), binaryDataHelper, null, null, 4, null, 1, userProxy: User, dataProxy: Proxy) { IsMandatoryCustomFieldsAssigned = true, IsCustomFieldsValid = true };
                company.CreateRecord(true);
                (company.CurrentWorkSpace.Item.Name, company.CurrentWorkSpace.Item.IsCustomer) = (name, isCustomer);
                company.Address = "1 " + name + " Road";
                company.EmailAddress = "info@" + name.ToLower() + ".test";
                foreach (var id in recruitsFor)
                    company.AddRecruitsForId(id);
                return company;
            }
            CompanyContactSuperManager Contact(int companyId, string firstName, ContactLevel level)
            {
                var contact = new CompanyContactSuperManager(null, new MandatoryFieldsContact(), null, null, null, null, new DocumentSuperManager(binaryDataHelper, null, User, Proxy), null, null, null, binaryDataHelper, settings, null, null, 4, null, 1, User, Proxy)
                    { IsMandatoryCustomFieldsAssigned = true, IsCustomFieldsValid = true };
                contact.CreateRecord(true);
                (contact.CurrentWorkSpace.Item.CompanyId, contact.CurrentWorkSpace.Item.PrimaryAddressId, contact.CurrentWorkSpace.Item.FirstName, contact.CurrentWorkSpace.Item.LastName, contact.CurrentWorkSpace.Item.ContactLevel) = (companyId, 6, firstName, "Smith", level);
                contact.EmailAddress = firstName.ToLower() + "@acme.test";
                return contact;
            }

            var acme = Company("Acme", true, 5, 6, 5);
            Assert.True(acme.IsValid && acme.SaveRecord(null, null));
            var acmeId = IoC.Resolve<ICompanyManager>().LastCommittedItem.Id;
            var globex = Company("Globex", true);
            Assert.True(globex.IsValid && globex.SaveRecord(null, null));
            Assert.False(Company("Initech", false).IsValid);
            foreach (var firstName in new[] { "Dee", "Eve" })
            {
                var contact = Contact(acmeId, firstName, ContactLevel.Level3);
                Assert.True(contact.IsValid && contact.SaveRecord(null, null, null));
            }
            Assert.False(Contact(acmeId, "Fay", ContactLevel.Invalid).IsValid);

            // One insert a new record, with what a company recruits for (each once), the address and the e-mail typed in; a contact linked to its company's address.
            var companies = _database.Database.Tables.Tables["CompanySuper"].Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new object[] { "Acme", "Globex" }, companies.Select(r => r["Name"]));
            Assert.Equal(acmeId, companies[0]["Id"]);
            Assert.Equal(("5,6", 3), ((string)companies[0]["JobFunctionIdList"], Convert.ToInt32(companies[0]["CreatedUserId"])));
            Assert.Contains("Address=\"1 Acme Road\"", (string)companies[0]["AddressXmlData"]);
            Assert.Contains("Content=\"info@acme.test\"", (string)companies[0]["CommunicationXmlData"]);
            var contacts = _database.Database.Tables.Tables["CompanyContactSuper"].Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new object[] { "Dee", "Eve" }, contacts.Select(r => r["FirstName"]));
            Assert.All(contacts, r => Assert.Equal(acmeId, Convert.ToInt32(r["CompanyId"])));
            Assert.Single(System.Xml.Linq.XElement.Parse((string)contacts[1]["AddressLinkXmlData"]).Elements(), a => (string)a.Attribute("AddressId") == "6" && (string)a.Attribute("TableId") == "3");
            Assert.Contains("Content=\"eve@acme.test\"", (string)contacts[1]["CommunicationXmlData"]);
        }

        [Fact]
        public void ACompanyPostingsImageIsCachedWithTheCompanyImagesAndLeavesTheApplicantOfTheSameIdAlone()
        {
            IoC.Register<IApplicationDataManager>(new ApplicationDataManager(Guid.NewGuid(), 3, null));
            var images = new ImageFileManager();
            images.SaveImageToCache(new byte[] { 1, 2 }, DramevioTableId.Applicant, 5);
            images.SaveImageToCache(new byte[] { 3, 4 }, DramevioTableId.CompanyPosting, 5);

            Assert.Equal(new byte[] { 1, 2 }, images.LoadImageFromCache(DramevioTableId.Applicant, 5));
            Assert.Equal(new byte[] { 3, 4 }, images.LoadImageFromCache(DramevioTableId.Company, 5));
        }
    }
}
