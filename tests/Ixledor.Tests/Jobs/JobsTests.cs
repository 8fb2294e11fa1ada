using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Validators;
using Xunit;

namespace Ixledor.Tests.Jobs
{
    [Collection("The program's static proxy and container")]
    public class JobsTests : IDisposable
    {
        /// <summary>
        /// The properties a validator refuses on the record, in name order; empty when it passes.
        /// </summary>
        private static string[] Refused<T>(BaseDataValidator<T> validator, T item) where T : class, ICommonBusinessObject
        {
            var valid = validator.Validate(item, WorkspaceAction.New, true);
            var refused = validator.Exceptions.Select(e => e.PropertyName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
            Assert.Equal(refused.Length == 0, valid);
            return refused;
        }

        // The program as the log-on leaves it.
        private readonly LoggedOnDatabase _database = new LoggedOnDatabase();

        public void Dispose() => _database.Dispose();

        private DataTableCollection Tables => _database.Database.Tables.Tables;

        private InstanceUserProxy User => new InstanceUserProxy(new CommonUserObject { Id = 7 });

        private static IDataProxy Proxy => DataProxy.StaticDataProxy;

        private PersonSubmissionSuperManager Submissions() => new PersonSubmissionSuperManager(User, Proxy, ManagerOptionMode.WriteThrough);

        [Fact]
        public void NewSubmissionIsSavedWithItsFirstLevel()
        {
            var submission = new PersonSubmission { PersonId = 8, JobId = 2, RecordType = PersonSubmissionLevelRecordType.Submission, OriginalRecordType = PersonSubmissionLevelRecordType.Submission };

            Assert.True(Submissions().AddNewSubmission(submission, 3, "Sent", PersonSubmissionLevelMethod.Email));

            var stored = Tables["PersonSubmission"].Rows.Cast<DataRow>().Single();
            var level = Tables["PersonSubmissionLevel"].Rows.Cast<DataRow>().Single();
            Assert.Equal((8, 2), (Convert.ToInt32(stored["PersonId"]), Convert.ToInt32(stored["JobId"])));
            Assert.Equal((stored["Id"].ToString(), 3, "Sent"), (level["PersonSubmissionId"].ToString(), Convert.ToInt32(level["StatusListItemId"]), level["Notes"].ToString()));
        }

        [Fact]
        public void ASubmissionWhoseFirstLevelIsRefusedIsNotLeftSaved()
        {
            var submission = new PersonSubmission { PersonId = 8, JobId = 2, RecordType = PersonSubmissionLevelRecordType.Submission, OriginalRecordType = PersonSubmissionLevelRecordType.Submission };

            // A level with no status, which its validator refuses.
            Assert.ThrowsAny<Exception>(() => Submissions().AddNewSubmission(submission, 0, "Sent", PersonSubmissionLevelMethod.Email));

            // The submission's insert is rolled back with the level's, so the caller's record is not shown as saved.
            Assert.Equal(0, submission.Id);
        }

        [Fact]
        public void MarketingSubmissionToAContactIsSavedWithItsLevelAndPosting()
        {
            var postingId = Submissions().CreateMarketingSubmission(9, 6, 7, null, 3, "Marketed");

            var marketed = Tables["PersonSubmission"].Rows.Cast<DataRow>().Single();
            var posting = Tables["PersonSubmissionPostingHistory"].Rows.Cast<DataRow>().Single();
            Assert.Equal((9, 6), (Convert.ToInt32(marketed["PersonId"]), Convert.ToInt32(marketed["CompanyContactId"])));
            Assert.Equal(marketed["Id"].ToString(), Tables["PersonSubmissionLevel"].Rows.Cast<DataRow>().Single()["PersonSubmissionId"].ToString());
            Assert.Equal((posting["Id"].ToString(), marketed["Id"].ToString()), (postingId.ToString(), posting["PersonSubmissionId"].ToString()));
        }

        [Fact]
        public void CvMarketingSavesEachCachedDocumentWithItsLink()
        {
            IoC.Register<IBinaryDataHelper>(new BinaryDataHelper("s3cret"));
            var cache = new CvMarketingCacheLog(false);
            foreach (var (id, personId) in new[] { (-1, 8), (-2, 9) })
            {
                var path = Path.GetTempFileName();
                File.WriteAllText(path, "CV of " + personId);
                cache.AddDocument(new Document { Id = id, Name = "CV", FileName = "cv.txt", CategoryListItemId = 4 });
                cache.AddDocumentFile(new DocumentFile { Id = id, DocumentId = id, DownloadedFilePath = path });
                cache.AddDocumentLink(new DocumentRecordLink { Id = id, DocumentId = id, TableId = DramevioTableId.Person, RecordId = personId });
            }

            // Run apart, so a save that hangs fails the test rather than the run.
            var saving = Task.Run(() => new CvMarketingCacheLogSaveManager(cache, Path.GetTempFileName(), false).CreateAllItems(false));

            Assert.True(saving.Wait(10000) && saving.Result);
            Assert.Equal(new[] { 8, 9 }, Tables["DocumentRecordLink"].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["RecordId"])));
        }

        [Fact]
        public void ASubmissionSaveLinksEachRecipientOnceAndASecondSaveOfTheSameLogDoesNotLinkThemAgain()
        {
            IoC.Register<IPersonSubmissionPostingHistoryManager>(new PersonSubmissionPostingHistoryManager((IUserProxy)null, null));
            IoC.Register<IRecordLinkManager>(new RecordLinkManager((IUserProxy)null, null));
            var cache = new PersonSubmissionCacheLog(false) { PersonSubmissionId = 40 };
            foreach (var contactId in new[] { 6, 9 })
                cache.AddRecipientLink(new RecordLink { LinkedTableId = DramevioTableId.CompanyContact, LinkedRecordId = contactId, TargetTableId = DramevioTableId.PersonSubmissionPostingHistory, TargetRecordId = 12, RecordType = RecordLinkRecordType.Option1 });
            var path = Path.GetTempFileName();

            Assert.True(new PersonSubmissionDataSaveManager(cache, path).Save(cache));
            Assert.True(new PersonSubmissionDataSaveManager(cache, path).Save(cache));

            Assert.Equal(new[] { 6, 9 }, Tables["RecordLink"].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["LinkedRecordId"])));
        }

        [Fact]
        public void ASubmissionSaveWhoseRecordSourceIsRefusedFailsAndKeepsTheSourceInItsCache()
        {
            IoC.Register<IPersonSubmissionPostingHistoryManager>(new PersonSubmissionPostingHistoryManager((IUserProxy)null, null));
            var refused = Answering<IWorkspace<IRecordSource>>.With(member => member == "Commit" ? (object)false : null);
            IoC.Register(Answering<IRecordSourceManager>.With(member => member == "CreateWorkSpace" ? refused : null));
            var cache = new PersonSubmissionCacheLog(false) { PersonSubmissionId = 40, RecordSource = new CachedRecordSource() };
            var path = Path.GetTempFileName();

            Assert.False(new PersonSubmissionDataSaveManager(cache, path).Save(cache));

            Assert.Contains("\"RecordSource\":{", File.ReadAllText(path));
        }

        [Fact]
        public void PostingIsSavedWithItsTargetTable()
        {
            var postings = new PersonSubmissionPostingHistoryManager(User, Proxy, ManagerOptionMode.WriteThrough);
            Assert.True(postings.CreatePostingHistory(40, 7, PersonSubmissionLevelMethod.Email, SubmissionPostingStatus.Pending, 6, DramevioTableId.CompanyContact, PersonSubmissionPostingType.New));

            var posting = Tables["PersonSubmissionPostingHistory"].Rows.Cast<DataRow>().Single();
            Assert.Equal(((int)DramevioTableId.CompanyContact, 6), (Convert.ToInt32(posting["TargetTableId"]), Convert.ToInt32(posting["MainRecipientCompanyContactId"])));
        }

        [Fact]
        public void JobsAreSavedAndReadBackWithTheInterviewsAndOffersMadeOnThem()
        {
            // The task events, which the main application registers.
            var tasks = new TaskTriggers();
            var jobs = new JobManager(User, Proxy, ManagerOptionMode.WriteThrough);
            Job NewJob(string title, WorkType workType, DateTime? endDate) => new Job { CompanyId = 3, CompanyContactId = 4, WorkType = workType, EndDate = endDate, StatusListItemId = 5, JobTitle = title, NumberRequired = 2, PaymentCurrencyId = 1, ChargeCurrencyId = 1 };
            jobs.CreateWorkSpaceForInsert(NewJob("Welder", WorkType.Permanent, null));
            jobs.CreateWorkSpaceForInsert(NewJob("Fitter", WorkType.Contract, DateTime.Today.AddMonths(6)));
            Assert.True(jobs.CommitAll());
            jobs.CreateWorkSpaceForInsert(NewJob("Rigger", WorkType.Contract, null));
            Assert.Contains("failed validation", Assert.ThrowsAny<Exception>(() => jobs.CommitAll()).Message);
            Assert.Equal(new[] { "ip_JobInsert", "ip_JobInsert" }, _database.ProceduresCalled().Where(c => c.StartsWith("ip_Job")));

            var saved = jobs.Select(3, null, false, null, null, false, null, null).Cast<Job>().OrderBy(j => j.JobTitle).ToList();
            Assert.Equal(new[] { ("Fitter", false, 2, JobFilledStatus.Unfilled), ("Welder", true, 2, JobFilledStatus.Unfilled) }, saved.Select(j => (j.JobTitle, j.IsPermanent, j.PlacementsRemainingCount, j.FilledStatus)));
            var welder = saved[1];
            Assert.Equal(new[] { (saved[0].Id, WorkType.Contract), (welder.Id, WorkType.Permanent) }, tasks.Raised.Where(t => t.Action == TaskTriggerAreaAction.CreateFromJobUpdate).Select(t => (t.RecordId, t.WorkType)));

            var interviews = new InterviewSuperManager();
            var submissionId = 0;
            foreach (var day in new[] { 3, 1 })
            {
                // The first interview makes the person's submission to the job; the second is made on it.
                var interview = interviews.InterviewManager.CreateWorkSpaceForInsert(new Interview { PersonId = 8, JobId = welder.Id, CompanyId = 3, PersonSubmissionId = submissionId, StatusListItemId = 3, PersonSubmissionLevelId = 41, InterviewDateTime = DateTime.Today.AddDays(day) });
                Assert.True(interviews.Save(interview, new IRecordLink[0]));
                submissionId = interview.Item.PersonSubmissionId;
            }
            var submission = _database.Database.Tables.Tables["PersonSubmission"].Rows.Cast<DataRow>().Single();
            Assert.Equal((submissionId, (byte)PersonSubmissionLevelRecordType.JobApplication), (Convert.ToInt32(submission["Id"]), Convert.ToByte(submission["OriginalRecordType"])));
            var held = (InterviewManager)interviews.InterviewManager;
            held.SynchroniseInterviewNumber(submissionId);
            Assert.Equal(new[] { (1, 1), (3, 2) }, held.Items.Select(i => ((i.InterviewDateTime.Value - DateTime.Today).Days, i.InterviewNumber)).OrderBy(i => i.Item1));

            var offers = new JobOfferManager(User, Proxy, ManagerOptionMode.WriteThrough);
            foreach (var day in new[] { 5, 2 })
                offers.CreateWorkSpaceForInsert(new JobOffer { PersonId = 8, JobId = welder.Id, CompanyContactId = 4, PaymentInterval = ChargePaymentInterval.Salary, PaymentCurrencyId = 1, StatusListItemId = 3, PersonSubmissionLevelId = 41, StartDateTime = DateTime.Today.AddDays(day) });
            Assert.True(offers.CommitAll());
            var made = new JobOfferManager(User, Proxy, ManagerOptionMode.WriteThrough);
            made.AddItems(made.Select(7, 8, welder.Id, null, null, 10));
            made.SynchroniseJobOfferNumber(8, welder.Id);
            Assert.Equal(new[] { (2, 1), (5, 2) }, made.Items.Select(o => ((o.OfferedDate.Value - DateTime.Today).Days, o.OfferNumber)).OrderBy(o => o.Item1));
        }

        [Fact]
        public void AnInterviewForAPersonAlreadyOnTheJobIsMadeOnTheirSubmission()
        {
            // The person's submission to the job, as the select returns it with its job's work type.
            var submission = _database.Table("PersonSubmission", ("PersonId", typeof(int)), ("JobId", typeof(int)), ("OriginalRecordType", typeof(byte)), ("WorkType", typeof(byte)))
                .Rows.Add(null, 8, 2, (byte)PersonSubmissionLevelRecordType.Submission, (byte)WorkType.Permanent);
            var interviews = new InterviewSuperManager();
            var interview = interviews.InterviewManager.CreateWorkSpaceForInsert(new Interview { PersonId = 8, JobId = 2, StatusListItemId = 3, PersonSubmissionLevelId = 41, InterviewDateTime = DateTime.Today.AddDays(1) });

            Assert.True(interviews.Save(interview, new IRecordLink[0]));

            Assert.Equal(1, Tables["PersonSubmission"].Rows.Count);
            Assert.Equal(submission["Id"].ToString(), Tables["Interview"].Rows.Cast<DataRow>().Single()["PersonSubmissionId"].ToString());
        }

        [Fact]
        public void JobValidatorRefusesWhatItsRulesRefuseAndPassesAGoodJob()
        {
            var validator = new JobValidator(null);
            var job = new Job { CompanyId = 3, CompanyContactId = 4, WorkType = WorkType.Permanent, StatusListItemId = 5, JobTitle = "Welder", PaymentCurrencyId = 1, ChargeCurrencyId = 1 };
            Assert.Empty(Refused(validator, job));

            job.WorkType = WorkType.Contract;
            Assert.Equal(new[] { "EndDate" }, Refused(validator, job));

            Assert.Equal(new[] { "ChargeCurrencyId", "CompanyContactId", "CompanyId", "JobTitle", "NumberRequired", "PaymentCurrencyId", "StatusListItemId", "WorkType" },
                Refused(validator, new Job { NumberRequired = 0 }));
        }

        [Fact]
        public void SubmissionValidatorsRefuseWhatTheirRulesRefuseAndPassAGoodRecord()
        {
            var submissions = new PersonSubmissionManager(new PersonSubmissionDao(), new PersonSubmissionAdaptor(), ManagerOptionMode.Default);
            var submissionValidator = new PersonSubmissionValidator(submissions);
            var submission = new PersonSubmission { PersonId = 8, JobId = 2, RecordType = PersonSubmissionLevelRecordType.Submission, OriginalRecordType = PersonSubmissionLevelRecordType.Submission };
            Assert.Empty(Refused(submissionValidator, submission));
            Assert.Equal(new[] { "JobId", "OriginalRecordType", "PersonId" }, Refused(submissionValidator, new PersonSubmission { RecordType = PersonSubmissionLevelRecordType.Submission }));
            Assert.Equal(new[] { "CompanyContactId", "JobId" }, Refused(submissionValidator, new PersonSubmission { PersonId = 8, JobId = 2, RecordType = PersonSubmissionLevelRecordType.Marketing, OriginalRecordType = PersonSubmissionLevelRecordType.Marketing }));

            // The same person at the same level of the same job is a duplicate of the one the manager holds.
            submissions.AddItem(new PersonSubmission { Id = 40, PersonId = 8, JobId = 2, RecordType = PersonSubmissionLevelRecordType.Submission });
            Assert.Equal(new[] { "RecordType" }, Refused(submissionValidator, submission));
            Assert.True(submissionValidator.IsCreatingDuplicate);

            var levelValidator = new PersonSubmissionLevelValidator(null);
            Assert.Empty(Refused(levelValidator, new PersonSubmissionLevel { PersonSubmissionId = 40, StatusListItemId = 2, RecordType = PersonSubmissionLevelRecordType.Interview }));
            Assert.Equal(new[] { "PersonSubmissionId", "RecordType", "StatusListItemId" }, Refused(levelValidator, new PersonSubmissionLevel()));

            var agreementValidator = new PersonSubmissionAgreementValidator(null);
            var agreement = new PersonSubmissionAgreement { PersonSubmissionId = 40, AgreementSource = PersonSubmissionAgreementSource.Onlineform, AgreementStatus = PersonSubmissionAgreementStatus.Open };
            Assert.Empty(Refused(agreementValidator, agreement));
            Assert.Equal(new[] { "AgreementSource", "AgreementStatus", "PersonSubmissionId" }, Refused(agreementValidator, new PersonSubmissionAgreement()));
            Assert.Equal(new[] { "AgreementSource", "DocumentFileId" }, Refused(agreementValidator, new PersonSubmissionAgreement { PersonSubmissionId = 40, AgreementStatus = PersonSubmissionAgreementStatus.Open }));

            var postingValidator = new PersonSubmissionPostingHistoryValidator(null);
            Assert.Empty(Refused(postingValidator, new PersonSubmissionPostingHistory { PersonSubmissionId = 40, PostedByUserId = 7 }));
            Assert.Equal(new[] { "PersonSubmissionId", "PostedByUserId" }, Refused(postingValidator, new PersonSubmissionPostingHistory()));
        }

        [Fact]
        public void SubmissionRespondedToEarlierTodayPassesValidation()
        {
            var validator = new PersonSubmissionValidator(new PersonSubmissionManager(new PersonSubmissionDao(), new PersonSubmissionAdaptor(), ManagerOptionMode.Default));

            Assert.Empty(Refused(validator, new PersonSubmission { PersonId = 8, JobId = 2, RecordType = PersonSubmissionLevelRecordType.Submission, OriginalRecordType = PersonSubmissionLevelRecordType.Submission, RespondedDateTime = DateTime.Today.AddHours(9) }));
        }

        [Fact]
        public void InterviewOfferAndPrePlacementValidatorsRefuseWhatTheirRulesRefuseAndPassAGoodRecord()
        {
            var interviewValidator = new InterviewValidator(null);
            Assert.Empty(Refused(interviewValidator, new Interview { PersonId = 8, StatusListItemId = 3, PersonSubmissionLevelId = 41, JobId = 2, InterviewDateTime = DateTime.Today }));
            Assert.Empty(Refused(interviewValidator, new Interview { PersonId = 8, StatusListItemId = 3, PersonSubmissionLevelId = 41, CompanyContactId = 6, IsDraft = true }));
            Assert.Equal(new[] { "CompanyContactId", "InterviewDateTime", "JobId", "PersonId", "PersonSubmissionId", "PersonSubmissionLevelId", "StatusListItemId" }, Refused(interviewValidator, new Interview()));

            var slots = new InterviewTimeSlotManager(new InterviewTimeSlotDao(null), new InterviewTimeSlotAdaptor(), ManagerOptionMode.Default);
            slots.AddItem(new InterviewTimeSlot { Id = 1, DateTimeFrom = DateTime.Today.AddHours(9), DateTimeTo = DateTime.Today.AddHours(10) });
            var slotValidator = new InterviewTimeSlotValidator(slots);
            var slot = new InterviewTimeSlot { JobId = 2, NumberOfCandidates = 3, InterviewCompanyContactId = 6, DateTimeFrom = DateTime.Today.AddHours(10.5), DateTimeTo = DateTime.Today.AddHours(11) };
            Assert.Empty(Refused(slotValidator, slot));
            slot.DateTimeFrom = DateTime.Today.AddHours(9.5);
            Assert.Equal(new[] { "DateOverlap" }, Refused(slotValidator, slot));
            Assert.Equal(new[] { "DateTimeFrom", "InterviewCompanyContactId", "JobId", "NumberOfCandidates", "StartAfterEnd" }, Refused(slotValidator, new InterviewTimeSlot()));

            var offerValidator = new JobOfferValidator(null);
            Assert.Empty(Refused(offerValidator, new JobOffer { PersonId = 8, JobId = 2, CompanyContactId = 6, PaymentInterval = ChargePaymentInterval.Salary, PaymentCurrencyId = 1, StatusListItemId = 3, PersonSubmissionLevelId = 41 }));
            Assert.Equal(new[] { "CompanyContactId", "JobId", "PaymentCurrencyId", "PaymentInterval", "PersonId", "PersonSubmissionLevelId", "StatusListItemId" }, Refused(offerValidator, new JobOffer()));

            var prePlacementValidator = new PrePlacementValidator(null);
            Assert.Empty(Refused(prePlacementValidator, new PrePlacement { JobId = 2, PersonId = 8, StatusListItemId = 3, Liklihood = 50 }));
            Assert.Equal(new[] { "JobId", "Liklihood", "PersonId", "StatusListItemId" }, Refused(prePlacementValidator, new PrePlacement()));
        }

        [Fact]
        public void ValidatorsOfAJobsLinkedRecordsRefuseWhatTheirRulesRefuseAndPassAGoodRecord()
        {
            Assert.Empty(Refused(new JobAgencyCompanyLinkValidator(null), new JobAgencyCompanyLink { JobId = 2, AgencyCompanyId = 9, TierLevel = 1 }));
            Assert.Equal(new[] { "AgencyCompanyId", "JobId", "TierLevel" }, Refused(new JobAgencyCompanyLinkValidator(null), new JobAgencyCompanyLink()));
            Assert.Empty(Refused(new JobAlertOptionsValidator(null), new JobAlertOptions { PersonId = 8 }));
            Assert.Equal(new[] { "PersonId" }, Refused(new JobAlertOptionsValidator(null), new JobAlertOptions()));
            Assert.Empty(Refused(new JobDescriptionValidator(null), new JobDescription { JobId = 2 }));
            Assert.Equal(new[] { "JobId" }, Refused(new JobDescriptionValidator(null), new JobDescription()));
            Assert.Empty(Refused(new JobPostingWebSiteValidator(null), new JobPostingWebSite { Name = "Board" }));
            Assert.Equal(new[] { "Name" }, Refused(new JobPostingWebSiteValidator(null), new JobPostingWebSite { Name = " " }));
            Assert.Empty(Refused(new JobPostingWebSiteDescriptionLinkValidator(null), new JobPostingWebSiteDescriptionLink { JobPostingWebSiteId = 4, JobDescriptionId = 5 }));
            Assert.Equal(new[] { "JobDescriptionId", "JobPostingWebSiteId" }, Refused(new JobPostingWebSiteDescriptionLinkValidator(null), new JobPostingWebSiteDescriptionLink()));
            Assert.Empty(Refused(new JobTemplateValidator(null), new JobTemplate { JobTitle = "Welder" }));
            Assert.Equal(new[] { "JobTitle" }, Refused(new JobTemplateValidator(null), new JobTemplate()));

            var linkValidator = new JobTemplateRecordLinkValidator(null);
            Assert.Empty(Refused(linkValidator, new JobTemplateRecordLink { JobTemplateId = 1, LinkedRecordId = 9, LinkedTableId = DramevioTableId.Company }));
            Assert.Equal(new[] { "JobTemplateId", "LinkedRecordId", "LinkedTableId" }, Refused(linkValidator, new JobTemplateRecordLink { LinkedTableId = DramevioTableId.Job }));

            var projects = new JobProjectManager(new JobProjectDao(null), new JobProjectAdaptor(), ManagerOptionMode.Default);
            projects.AddItem(new JobProject { Id = 1, CompanyId = 3, Name = "Phase 1" });
            var projectValidator = new JobProjectValidator(projects);
            Assert.Empty(Refused(projectValidator, new JobProject { CompanyId = 4, Name = "Phase 1" }));
            Assert.Equal(new[] { "Duplicate" }, Refused(projectValidator, new JobProject { CompanyId = 3, Name = "PHASE 1" }));
            Assert.Equal(new[] { "CompanyId", "Name" }, Refused(projectValidator, new JobProject()));
        }

        [Fact]
        public void RetainedFeeValidatorRefusesAFeeWithoutItsAmountsOrValueType()
        {
            var validator = new RetainedJobFeeValidator(null);
            var fee = new RetainedJobFee { JobId = 2, StageListItemId = 5, Value = 25, ValueType = DramevioValuePercentageType.Percentage };
            Assert.Empty(Refused(validator, fee));

            fee.InvoicedDate = DateTime.Today;
            fee.ConfirmedDate = DateTime.Today;
            Assert.Equal(new[] { "AmountConfirmed", "AmountPaid" }, Refused(validator, fee));

            var empty = new RetainedJobFee();
            Assert.Equal(new[] { "JobId", "StageListItemId", "Value", "ValueType" }, Refused(validator, empty));
            Assert.Equal("StageListItemId", validator.GetExceptionByName("JobId").ReferencePropertyName);
        }

        [Fact]
        public void JobActivityKeepsEachPrePlacementOnceAndReadsWhetherItsPersonIsActive()
        {
            var activity = new JobActivityData { JobId = 2, Submissions = new List<IPersonSubmissionLevel>(), Interviews = new List<IInterview>(), JobOffers = new List<IJobOffer>(), PrePlacements = new List<IPrePlacement>() };

            Assert.True(activity.AddUpdateSubmissionItem(new PrePlacement { Id = 5, PersonId = 8, IsActive = false }));
            Assert.True(activity.IsPrePlacement(8));
            Assert.False(activity.IsPersonActive(8));

            Assert.True(activity.AddUpdateSubmissionItem(new PrePlacement { Id = 5, PersonId = 8, IsActive = true }));
            Assert.Equal(1, activity.PrePlacementCount);
            Assert.True(activity.IsPersonActive(8));
            Assert.False(activity.IsPrePlacement(9));
        }

        [Fact]
        public void RetainedFeesLeaveABalanceInPercentOnlyWhileEveryFeeIsAnUnconfirmedPercentage()
        {
            var percentages = new[] { new RetainedJobFee { Value = 25, ValueType = DramevioValuePercentageType.Percentage }, new RetainedJobFee { Value = 30, ValueType = DramevioValuePercentageType.Percentage } };
            var balance = RetainedJobFeeHelper.GetBalanceValue(percentages, 4000);
            Assert.Equal((DramevioValuePercentageType.Percentage, 45m, 1800m), (balance.BalanceValueType, balance.BalanceTypeValue, balance.ChargeBalance));

            var mixed = new[] { percentages[0], new RetainedJobFee { Value = 500, ValueType = DramevioValuePercentageType.Monetary }, new RetainedJobFee { Value = 10, ValueType = DramevioValuePercentageType.Percentage, ConfirmedDate = DateTime.Today, AmountConfirmed = 350 } };
            balance = RetainedJobFeeHelper.GetBalanceValue(mixed, 4000);
            Assert.Equal((DramevioValuePercentageType.Monetary, 2150m, 2150m), (balance.BalanceValueType, balance.BalanceTypeValue, balance.ChargeBalance));
        }

        [Fact]
        public void SubmissionWarningsSplitTheCompanysExclusionsAndMatchTheJobsCountryThroughAnActiveVisa()
        {
            var visa = new PersonVisa { DestinationCountryId = 44 };
            var warnings = new SubmissionWarningData(null, PersonSubmissionLevelRecordType.Submission)
            {
                CompanyId = 3, JobCountryId = 44, PrimaryNationalityId = 1, PersonVisas = new List<IPersonVisa> { visa },
                Exclusions = new List<IPersonExclusion>
                {
                    new PersonExclusion { CompanyId = 3, ExclusionType = PersonExclusionType.Hard },
                    new PersonExclusion { CompanyId = 3, ExclusionType = PersonExclusionType.Soft },
                    new PersonExclusion { CompanyId = 4, ExclusionType = PersonExclusionType.Hard }
                }
            };

            Assert.Equal((1, 1), (warnings.HardExclusions.Count, warnings.SoftExclusions.Count));
            Assert.False(warnings.MatchesCountry);
            visa.IsActive = true;
            Assert.True(warnings.MatchesCountry);
        }

        [Fact]
        public void SubmissionLevelsOfARecordAreAskedForWithMarketedPeopleOnlyWhenTheCallerSaysSo()
        {
            var levels = new PersonSubmissionLevelManager(User, Proxy, ManagerOptionMode.WriteThrough);

            levels.SelectByRecordTableId(7, DramevioTableId.Jobs, 2, null);
            levels.SelectByRecordTableId(7, DramevioTableId.Jobs, 2, null, includeMarketed: true);

            var calls = _database.Database.Calls.Where(c => c.Text == "ip_PersonSubmissionLevelSelect").ToArray();
            Assert.Equal(new object[] { false, true }, calls.Select(c => c.Parameters["IncludeMarketed"]).ToArray());
        }

        [Fact]
        public void AJobsSlotsAreAskedForFromTheDateTheCallerGives()
        {
            var from = DateTime.Today.AddHours(9);

            new InterviewTimeSlotManager(User, Proxy, ManagerOptionMode.WriteThrough).Select(2, from);

            var call = _database.Database.Calls.Single(c => c.Text == "ip_InterviewTimeSlotSelect");
            Assert.Equal(new object[] { 2, from }, new[] { call.Parameters["JobId"], call.Parameters.TryGetValue("FromDateTime", out var sent) ? sent : null });
        }

        [Fact]
        public void AJobsBasicStagesAreAskedForFromTheBasicSelectWithTheirLowestLevelAndActiveFilter()
        {
            new PersonSubmissionLevelManager(User, Proxy, ManagerOptionMode.WriteThrough).SelectBasicByJobId(2, PersonSubmissionLevelRecordType.ShortListed, true);

            var call = _database.Database.Calls.Last();
            Assert.Equal(("ip_PersonSubmissionLevelBasicSelect", 2, 3, true), (call.Text, call.Parameters["JobId"], call.Parameters["FromLevel"], call.Parameters["ExcludeInactive"]));
        }

        [Fact]
        public void JobDescriptionKeepsItsLanguageAndSignOffOnTheWayToTheDatabase()
        {
            var dto = new JobDescriptionAdaptor().CreateDataTransferObject(new JobDescription { JobId = 2, Title = "Welder", LanguageId = 3, SignedOffByUserId = 7 });

            Assert.Equal((3, 7), (dto.LanguageId, dto.SignedOffByUserId));
        }

        /// <summary>
        /// A record source as the submission screens cache it; the program holds no class of its own for one.
        /// </summary>
        private sealed class CachedRecordSource : CommonBusinessObject, IRecordSource
        {
            public DramevioTableId TableId { get; set; }
            public int RecordId { get; set; }
            public DramevioTableId SourceTableId { get; set; }
            public int SourceRecordId { get; set; }
            public int? MediaChannelListItemId { get; set; }
            public string Notes { get; set; }
            public DateTime? LinkedOnDate { get; set; }
            public int AssignedByUserId { get; set; }
            public XElement GetXElementRow() => null;
        }

        /// <summary>
        /// Answers each call on T with what the given function gives for the member's name, or the member's default.
        /// </summary>
        private sealed class Answering<T> : RealProxy
        {
            private readonly Func<string, object> _answer;

            private Answering(Func<string, object> answer) : base(typeof(T)) => _answer = answer;

            public static T With(Func<string, object> answer) => (T)new Answering<T>(answer).GetTransparentProxy();

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var type = ((MethodInfo)call.MethodBase).ReturnType;
                var answer = _answer(call.MethodName) ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
                return new ReturnMessage(answer, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
