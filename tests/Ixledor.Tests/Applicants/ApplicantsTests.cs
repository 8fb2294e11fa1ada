using System;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects.MandatoryFields;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Validators;
using Xunit;

namespace Ixledor.Tests.Applicants
{
    [Collection("The program's static proxy and container")]
    public class ApplicantsTests : IDisposable
    {
        // The program as the log-on leaves it, user 3 logged on.
        private readonly LoggedOnDatabase _database = new LoggedOnDatabase(3);

        private static IDataProxy Proxy => DataProxy.StaticDataProxy;

        private static InstanceUserProxy User => new InstanceUserProxy(StaticUserProxy.UserProxy.User);

        public void Dispose() => _database.Dispose();

        [Fact]
        public void AnApplicantNeedsARegistrationAndAnAvailabilityType()
        {
            var validator = new ApplicantValidator(new ApplicantManager(User, Proxy, ManagerOptionMode.ContentList));
            Applicant Applicant() => new Applicant { FirstName = "Ann", LastName = "Lee", RegistrationType = RegistrationType.FullRegistered, AvailabilityType = AvailabilityType.Notice };

            Assert.True(validator.Validate(Applicant(), WorkspaceAction.New, true));
            var unregistered = Applicant();
            unregistered.RegistrationType = RegistrationType.NotSpecified;
            Assert.False(validator.Validate(unregistered, WorkspaceAction.New, true));
            var unavailable = Applicant();
            unavailable.AvailabilityType = AvailabilityType.NotSpecified;
            Assert.False(validator.Validate(unavailable, WorkspaceAction.Edit, true));
        }

        [Fact]
        public void TheCvPathDetailOfAnApplicantCarriesTheOriginalPathTheDatabaseReturns()
        {
            _database.Database.Results["ip_GetApplicantCVPathDetails"] = LoggedOnDatabase.Result(("Id", 1), ("OriginalPath", @"\\files\cvs\ann-lee.docx"));

            var detail = new ApplicantCvPathDetailManager(User, Proxy, ManagerOptionMode.ContentList).Select(12);

            Assert.Equal(@"\\files\cvs\ann-lee.docx", detail.OriginalPath);
            Assert.Equal(12, _database.Database.Calls.Single(c => c.Text == "ip_GetApplicantCVPathDetails").Parameters["AppId"]);
        }

        [Fact]
        public void TheSuperManagerSavesNewApplicantsWithTheirOriginalCvAndRefusesOneWithNoLastName()
        {
            _database.Table("FullTextBuzzWord", ("BuzzWord", typeof(string)), ("SearchText", typeof(string))).Rows.Add(null, "C#", "CSHARPLANG");
            var categories = _database.Table("ListItem", ("RecordType", typeof(int)), ("SystemType", typeof(int)), ("IsDefault", typeof(bool)), ("Name", typeof(string)));
            categories.Rows.Add(31, (int)DramevioListItemRecordType.DocumentCategory, (int)CategoryType.Original, true, "Original CVs");
            categories.Rows.Add(32, (int)DramevioListItemRecordType.DocumentSubCategory, (int)DocumentType.ApplicantProfileImage, true, "Profile images");
            // What the log-on registers (the global settings), then what the main application registers and hands in.
            var settings = new GlobalSettingManager(Proxy);
            IoC.Register<IGlobalSettingManager>(settings);
            IoC.Register<IPersonManager>(new PersonManager(User, Proxy, ManagerOptionMode.NewRecord));
            IoC.Register<IApplicantManager>(new ApplicantManager(User, Proxy));
            IoC.Register<IFullTextBuzzWordManager>(new FullTextBuzzWordManager(User, Proxy));
            IoC.Register<IRecordTableAssociationManager>(new RecordTableAssociationManager(Proxy));
            IoC.Register<IListItemManager>(new ListItemManager(null, User, Proxy));
            var binaryDataHelper = new BinaryDataHelper("s3cret");
            // A new record's screen has a super manager of its own.
            ApplicantSuperManager Applicant(string firstName, string lastName)
            {
                var applicant = new ApplicantSuperManager(null, new MandatoryFieldsApplicant { AddressOption = MandatoryFieldEitherAllOption.Any }, null, null, null, null, new DocumentSuperManager(binaryDataHelper, null, User, Proxy),
                    null, null, null, null, null, settings, null, null, null, binaryDataHelper, 1, communicationMethodIdEmail: 4, userProxy: User, dataProxy: Proxy);
                applicant.CreateRecord(true);
                var person = applicant.CurrentWorkSpace.Item;
                (person.FirstName, person.LastName, person.RegistrationType, person.AvailabilityType) = (firstName, lastName, RegistrationType.FullRegistered, AvailabilityType.AvailableImmediately);
                applicant.Address = firstName + "'s house";
                applicant.EmailAddress = firstName.ToLower() + "@example.com";
                return applicant;
            }

            foreach (var (firstName, lastName) in new[] { ("Ann", "Lee"), ("Bob", "Ray") })
            {
                var applicant = Applicant(firstName, lastName);
                // IsValid goes on past the details to the work preferences, whose manager only the main application hands in.
                Assert.True(applicant.IsDetailsValid);
                Assert.True(applicant.SaveRecord(null, null, firstName, lastName, $@"C:\cvs\{firstName}.docx", $"{firstName} {lastName}, C# developer", new byte[] { 1, 2, 3 }, "<cv/>"));
            }
            Assert.False(Applicant("Cy", "").IsValid);

            // One insert a new applicant, with its address, e-mail and original CV (its text as the full-text search holds it).
            var saved = _database.Database.Tables.Tables["ApplicantSuper"].Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new object[] { "Ann", "Bob" }, saved.Select(r => r["FirstName"]));
            Assert.Equal(saved[1]["Id"], IoC.Resolve<IPersonManager>().LastCommittedItem.Id);
            Assert.Equal(3, Convert.ToInt32(saved[1]["CreatedUserId"]));
            Assert.Contains("Address=\"Bob's house\"", (string)saved[1]["AddressXmlData"]);
            Assert.Contains("Content=\"bob@example.com\"", (string)saved[1]["CommunicationXmlData"]);
            Assert.Contains("Name=\"Original CV\" FileName=\"Bob.docx\" CategoryListItemId=\"31\"", (string)saved[1]["DocumentXmlData"]);
            Assert.Contains("SearchText=\"Bob Ray, CSHARPLANG developer", (string)saved[1]["DocumentXmlData"]);
        }
    }
}
