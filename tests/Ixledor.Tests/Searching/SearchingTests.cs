using System;
using System.Data;
using System.Linq;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Settings;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Searching.Adaptors;
using Ixledor.Dramevio.Searching.BusinessObjects;
using Ixledor.Dramevio.Searching.DataAccessObjects;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.Searching
{
    [Collection("The program's static proxy and container")]
    public class SearchingTests : IDisposable
    {
        private readonly LoggedOnDatabase _database = new LoggedOnDatabase();

        private StandInDatabase Database => _database.Database;

        private IDataProxy Proxy => DataProxy.StaticDataProxy;

        /// <summary>
        /// The program's global settings, read from the database (the SQL Server stand-in), in the
        /// container where the search parameters and the search look them up; the user logged on.
        /// </summary>
        public SearchingTests()
        {
            var table = _database.Table("Setting", ("SettingType", typeof(byte)), ("SettingId", typeof(int)), ("StringValue", typeof(string)));
            table.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.General, "{\"GracePeriodsMonths\":6}");
            table.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.PersonalDataSettingsJson, "{\"DisableProtectedCharacteristicsSearch\":true}");
            IoC.Register<IGlobalSettingManager>(new GlobalSettingManager(Proxy, ManagerOptionMode.WriteThrough));
            IoC.Register<IUserSettingManager>(new UserSettingManager(7, Proxy, ManagerOptionMode.WriteThrough));
        }

        public void Dispose() => _database.Dispose();

        /// <summary>
        /// The row that the search procedure ip_[entity]Select gives back: the stand-in reads it
        /// from the table of that entity.
        /// </summary>
        private void SearchReturns(string entity, int searchId, int found)
        {
            var row = Database.Tables.Tables.Add(entity);
            foreach (var column in new[] { "Id", "TemporarySearchId", "TotalRecordCount", "SearchResultCount", "TotalResult", "MinRank", "MaxRank", "SearchTableNumber" })
                row.Columns.Add(column, typeof(int));
            row.Rows.Add(searchId, searchId + 1000, 250, found, found, 10, 90, 3);
        }

        [Fact]
        public void PlacementSearchSendsItsCriteriaAndKeepsTheSearchItStarted()
        {
            SearchReturns("SearchPlacement", 41, 12);
            var parameters = new PlacementSearchParameters();
            parameters.JobTitle.EntryText = " developer ";
            parameters.StatusList.Items.AddRange(new[] { 3, 5 });
            parameters.WorkTypes.IncludeContract = true;

            var result = new SearchRunDao(Proxy).RunPlacementSearch(parameters);

            var sent = Database.Calls.Single(c => c.Text == "ip_SearchPlacementSelect").Parameters;
            Assert.Equal("%developer%", sent["JobTitle"]);
            Assert.Equal("3,5", sent["StatusIdList"]);
            Assert.Equal(true, sent["IsContractRequired"]);
            Assert.Equal(6, sent["GracePeriodMonths"]);
            Assert.Equal(7, sent["UserId"]);
            Assert.Equal(41, result.Id);
            Assert.Equal(41, parameters.SearchId);
            Assert.Equal(12, parameters.SearchResultCount);
            Assert.Equal(3, parameters.SearchTableNumber);
        }

        [Fact]
        public void CompanySearchResultsListTheCompaniesFoundWithTheirCommunications()
        {
            Database.Results["ip_SearchResultCompany"] = LoggedOnDatabase.Result(("Id", 901), ("RecordId", 55), ("Name", "Acme Ltd"), ("SearchStatus", (byte)2), ("Rank", 80),
                ("CommunicationData", "<c CommunicationMethodId=\"2\" Content=\"info@acme.test\"/><c CommunicationMethodId=\"1\" Content=\"01234 567890\"/>"));
            IoC.Register<ICommunication, Communication>(LifetimeType.Transient);

            var found = new SearchResultCompanyDao(Proxy).Select(41, 1, 50, false, 0, 3, 0, 0, 0, null).Select(new SearchResultCompanyAdaptor().CreateBusinessObject).ToList();

            var company = (SearchResultCompany)found.Single();
            Assert.Equal("Acme Ltd", company.DisplayName);
            Assert.Equal(55, company.RecordId);
            Assert.Equal(901, company.SearchRecordId);
            Assert.Equal((SearchResultStatus)2, company.SearchStatus);
            Assert.Equal(new[] { "info@acme.test", "01234 567890" }, company.Communications.Select(c => c.Content));
            Assert.Equal(7, Database.Calls.Single(c => c.Text == "ip_SearchResultCompany").Parameters["UserId"]);
        }

        [Fact]
        public void JobSearchHandsItsSearchToTheResultsWhichListTheJobsFoundWithWhatTheyAreWorth()
        {
            SearchReturns("SearchJob", 46, 2);
            var parameters = new JobSearchParameters();
            parameters.JobTitle.EntryText = "developer";
            var rows = new DataTable();
            foreach (var column in new[] { "Id", "RecordId", "NumberRequired", "PlacementCount" })
                rows.Columns.Add(column, typeof(int));
            rows.Columns.Add("EstimatedRoleValue", typeof(decimal));
            rows.Columns.Add("JobTitle", typeof(string));
            rows.Columns.Add("ContactFirstName", typeof(string));
            rows.Columns.Add("ContactLastName", typeof(string));
            rows.Rows.Add(902, 71, 3, 1, 5000m, "Java developer", "Ann", "Lee");
            rows.Rows.Add(903, 72, 1, 0, 8000m, "Lead developer", "Bob", "Ray");
            Database.Results["ip_SearchResultJob"] = rows;

            var search = new SearchRunDao(Proxy).RunJobSearch(parameters);
            var found = new SearchResultJobDao(Proxy).Select(search.Id, 1, 50, false, 0, parameters.SearchTableNumber, 0, 0, 0, null).Select(new SearchResultJobAdaptor().CreateBusinessObject).Cast<SearchResultJob>().ToList();

            Assert.Equal("%developer%", Database.Calls.Single(c => c.Text == "ip_SearchJobSelect").Parameters["JobTitle"]);
            var sent = Database.Calls.Single(c => c.Text == "ip_SearchResultJob").Parameters;
            Assert.Equal(new object[] { 46, 3, 7 }, new[] { sent["SearchId"], sent["SearchResultTableNumber"], sent["UserId"] });
            Assert.Equal(new[] { ("Java developer", 71, 15000m, 5000m, "Ann Lee"), ("Lead developer", 72, 8000m, 0m, "Bob Ray") }, found.Select(j => (j.DisplayName, j.RecordId, j.EstimatedTotalValue, j.EstimatedTotalPlacementValue, j.ContactName)));
        }

        [Fact]
        public void ApplicantRadarSendsItsRadarAndCriteria()
        {
            var parameters = new ApplicantSearchParameters();
            parameters.JobTitle.EntryText = "nurse";
            parameters.StatusList.Items.Add(2);

            new RadarRunDao(Proxy).RunApplicantRadar(parameters, 5);

            var sent = Database.Calls.Single(c => c.Text == "ip_SearchRadarApplicantSelect").Parameters;
            Assert.Equal(5, sent["RadarId"]);
            Assert.Equal(7, sent["CreatedUserId"]);
            Assert.Equal("%nurse%", sent["JobTitle"]);
            Assert.Equal("2", sent["StatusItemIdList"]);
        }

        [Fact]
        public void PlacementSearchSendsTheKeywordSqlOfItsSkills()
        {
            SearchReturns("SearchPlacement", 44, 1);
            IoC.Register<IDramevioCommonManager>(new DramevioCommonManager(Proxy));
            var parameters = new PlacementSearchParameters();
            parameters.Skills.KeywordsWithList = new[] { new KeywordSearchItems { KeywordId = 12, Name = "C#", Keywords = new[] { new KeywordSearchItem { KeywordId = 13 } } }, new KeywordSearchItems { KeywordId = 20 } };

            new SearchRunDao(Proxy).RunPlacementSearch(parameters);

            var sent = Database.Calls.Single(c => c.Text == "ip_SearchPlacementSelect").Parameters;
            var first = (string)sent["KeywordSearchSQLFirst"];
            Assert.StartsWith("SELECT DISTINCT rec.Id, 0 FROM Placement rec JOIN KeywordRecordLink krl ON krl.TableId = 6 AND krl.RecordId = rec.Id AND krl.KeywordId IN (12,13)", first);
            Assert.DoesNotContain("(20)", first);
            Assert.Contains("#SearchRecordIdList", (string)sent["KeywordSearchSQLNext"]);
        }

        [Fact]
        public void ApplicantSearchSendsTheKeywordSqlOfThePersonTableForApplicantsAndAJobSearchItsOwn()
        {
            SearchReturns("SearchApplicant", 45, 1);
            SearchReturns("SearchJob", 47, 1);
            IoC.Register<IDramevioCommonManager>(new DramevioCommonManager(Proxy));
            var applicants = new ApplicantSearchParameters();
            applicants.Skills.KeywordsWithList = new[] { new KeywordSearchItems { KeywordId = 12, Name = "C#" }, new KeywordSearchItems { KeywordId = 20, Name = "SQL" } };
            var jobs = new JobSearchParameters();
            jobs.Skills.KeywordsWithList = new[] { new KeywordSearchItems { KeywordId = 12, Name = "C#" } };

            new SearchRunDao(Proxy).RunApplicantSearch(applicants);
            new SearchRunDao(Proxy).RunJobSearch(jobs);

            var applicantSql = ((string)Database.Calls.Single(c => c.Text == "ip_SearchApplicantSelect").Parameters["KeywordSearchSQLFirst"]).Split('|');
            Assert.Equal(2, applicantSql.Length);
            Assert.All(applicantSql, sql => Assert.Matches(@"^SELECT DISTINCT rec\.Id, 0 FROM Person rec .*JOIN KeywordRecordLink krl ON krl\.TableId = 1 .* WHERE rec\.RecordStatus <> 2 AND rec\.RegistrationType = 2$", sql));
            Assert.Equal("SELECT DISTINCT rec.Id, 0 FROM Job rec JOIN KeywordRecordLink krl ON krl.TableId = 4 AND krl.RecordId = rec.Id AND krl.KeywordId IN (12) WHERE rec.RecordStatus <> 2",
                Database.Calls.Single(c => c.Text == "ip_SearchJobSelect").Parameters["KeywordSearchSQLFirst"]);
        }

        [Fact]
        public void ApplicantSearchLeavesProtectedCharacteristicsOutWhileTheirSearchIsDisabled()
        {
            SearchReturns("SearchApplicant", 42, 3);
            var parameters = new ApplicantSearchParameters();
            parameters.NationalityList.Items.Add(4);
            parameters.GenderList.Items.Add(1);
            parameters.Age.AgeFrom = 30;
            parameters.StatusList.Items.Add(9);

            new SearchRunDao(Proxy).RunApplicantSearch(parameters);

            var sent = Database.Calls.Single(c => c.Text == "ip_SearchApplicantSelect").Parameters;
            Assert.Null(sent["NationalityIdList"]);
            Assert.Equal((int)SearchValueType.NoDemands, sent["NationalityOption"]);
            Assert.Null(sent["GenderIdList"]);
            Assert.Null(sent["AgeFrom"]);
            Assert.Null(sent["AgeOption"]);
            Assert.Equal("9", sent["StatusItemIdList"]);
        }

        [Fact]
        public void PlacementDateRangesTakeInTheWholeLastDayOnlyOfDateTimes()
        {
            SearchReturns("SearchPlacement", 43, 0);
            var parameters = new PlacementSearchParameters();
            parameters.CreatedDateRange.To = new DateTime(2024, 3, 10);
            parameters.StartDateRange.To = new DateTime(2024, 3, 10);

            new SearchRunDao(Proxy).RunPlacementSearch(parameters);

            var sent = Database.Calls.Single(c => c.Text == "ip_SearchPlacementSelect").Parameters;
            Assert.Equal(new DateTime(2024, 3, 11), sent["CreatedTo"]);
            Assert.Equal(new DateTime(2024, 3, 10), sent["StartTo"]);
            Assert.Null(sent["EndTo"]);
        }

        [Fact]
        public void CompanyAndApplicantNamesAndAPersonsEmailAreSentWithTheirWildcards()
        {
            SearchReturns("SearchCompany", 48, 1);
            SearchReturns("SearchApplicant", 49, 1);
            SearchReturns("SearchPerson", 50, 1);
            Database.Results["ip_SearchPerson"] = Database.Tables.Tables["SearchPerson"];
            var company = new CompanySearchParameters();
            company.CompanyName.EntryText = "Acme";
            var applicant = new ApplicantSearchParameters();
            applicant.Name.EntryText = "Smith";
            var person = new PersonSearchParameters();
            person.Email.EntryText = "ann@acme";

            var searches = new SearchRunDao(Proxy);
            searches.RunCompanySearch(company);
            searches.RunApplicantSearch(applicant);
            searches.RunPersonSearch(person);

            object Sent(string procedure, string parameter) => Database.Calls.Single(c => c.Text == procedure).Parameters[parameter];
            Assert.Equal(("Acme%", "Smith%", "%ann@acme%"), (Sent("ip_SearchCompanySelect", "CompanyName"), Sent("ip_SearchApplicantSelect", "Name"), Sent("ip_SearchPerson", "Email")));
        }

        [Fact]
        public void ASavedApplicantSearchKeepsTheDateItsApplicantsAreAvailableFrom()
        {
            var parameters = new ApplicantSearchParameters();
            parameters.Availability.IsAvailableToStart = true;
            parameters.Availability.From = new DateTime(2030, 6, 1);

            var saved = SearchHelper.GetSearchParametersInstance<ApplicantSearchParameters>(SearchHelper.GetSearchParametersDefinition(parameters));

            Assert.Equal(new DateTime(2030, 6, 1), saved.Availability.SearchFrom);
        }

        [Fact]
        public void ASavedApplicantSearchForOptedOutApplicantsKeepsItsConsentFilter()
        {
            var parameters = new ApplicantSearchParameters();
            parameters.Marketing.ConsentExpiryDate = true;
            parameters.Marketing.OptStatus = ConsentOptType.OptOut;

            var saved = SearchHelper.GetSearchParametersInstance<ApplicantSearchParameters>(SearchHelper.GetSearchParametersDefinition(parameters));

            Assert.Equal(2, saved.Marketing.CheckEmailMarketingValue);
        }

        [Fact]
        public void TextCriteriaBecomeThePatternsTheSearchMatches()
        {
            var text = new TextSearchOptionString { EntryText = " smi " };
            Assert.Equal("%smi%", text.SearchString);
            text.Option = SearchTextOption.StartsWith;
            Assert.Equal("smi%", text.SearchString);
            text.Option = SearchTextOption.Equals;
            Assert.Equal("smi", text.SearchString);
            text.IsNoneAssigned = true;
            Assert.Null(text.SearchString);
            Assert.Equal(SearchValueType.None, text.SearchValueOption);
            Assert.Equal(SearchValueType.All, new TextSearchOptionString().SearchValueOption);
        }
    }
}
