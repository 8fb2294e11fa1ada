/*
 * Creates, checks and saves a placement record together with its rates, work shifts, record
 * source, split fees and per-person submission warnings. The workspace being edited is held by a
 * placement manager that is created on first use. The validation properties read that workspace
 * and the mandatory-field settings, and the IsValid chain stops at the first group that fails.
 * SaveRecord fills in derived workspace data, resolves the record source, passes the placement to
 * SuperInsert with the ids of everyone in PersonList, and then clears all held items.
 * PostSaveCommitActions adds the initial contract period, the timesheet configuration and the
 * source assignment. Warning data is cached per person and kept in step with PersonList whenever
 * people are added or the job and contacts change.
 */
using System;
using System.Linq;
using System.Transactions;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Comments.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Extends the shared main-record manager for work shifts and rates and is tied to the
    /// placement table through the constructor.
    /// </summary>
    public class PlacementSuperManager : BaseMainRecordWorkShiftRateSuperManager<IPlacement, IMandatoryFieldsPlacement>, IPlacementSuperManager
    {
        /// <summary>
        /// People being placed together; their ids go to SuperInsert on save, and the count drives
        /// IsPlacingMultiplePeople and NumberOfPlacements.
        /// </summary>
        public List<IPerson> PersonList { get; } = new List<IPerson>();

        /// <summary>
        /// Submission warning data keyed by person id. Entries are replaced when the job or
        /// contacts change and removed once the person leaves PersonList.
        /// </summary>
        private readonly Dictionary<int, ISubmissionWarningData> _warningDataDict = new Dictionary<int, ISubmissionWarningData>(); 
        
        /// <summary>
        /// Backing field for PlacementManager. SuperSave reads this field directly, so the property
        /// must have been read at least once (CreateRecord does this) before saving.
        /// </summary>
        private IPlacementManager _placementManager;
        /// <summary>
        /// Passed as the third argument to the workspace validator in IsDetailsValid.
        /// </summary>
        private readonly bool _validateOnCommit;
        /// <summary>
        /// Set only by SetRetainedState and returned by IsRetainedJob.
        /// </summary>
        private bool _isRetained;

        #region Constructors
        /// <summary>
        /// Binds the base manager to the placement table; only validateOnCommit is kept here and
        /// every other argument goes to the base.
        /// </summary>
        public PlacementSuperManager(IMainNewRecordCacheService cacheService, IMandatoryFieldsPlacement mandatoryFields, 
            IWorkShiftRateSuperManager workShiftRateSuperManager, IKeywordRecordLinkManager keywordRecordLinkManager, IUserFieldValueManager userFieldValueManager,
            IRecordSourceManager recordSourceManager, ICommentSuperManager commentSuperManager, IDocumentSuperManager documentSuperManager, IRecordGroupLinkManager recordGroupLinkManager,
            IRecordOwnerManager recordOwnerManager, IRebateStageManager rebateStageManager, IBinaryDataHelper binaryDataHelper, int? usersCurrencyId, bool validateOnCommit,
            IUserProxy userProxy = null, IDataProxy dataProxy = null)
            : base(
                cacheService,
                DramevioTableId.Placement, userProxy, dataProxy, mandatoryFields, workShiftRateSuperManager, keywordRecordLinkManager, userFieldValueManager, recordSourceManager,
                commentSuperManager, documentSuperManager, recordGroupLinkManager, binaryDataHelper, recordOwnerManager, rebateStageManager, usersCurrencyId)
        {
            _validateOnCommit = validateOnCommit;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Created on first access with a null third argument and the default currency from
        /// settings, then reused. The first access resolves ISettingSuperManager from the
        /// container.
        /// </summary>
        public IPlacementManager PlacementManager => _placementManager ?? (_placementManager = new PlacementManager(UserProxy, DataProxy, null, IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId));
        public ContractPeriodContractOption ContractOption { get; set; }
        

        #region IsValid
        /// <summary>
        /// Groups are evaluated left to right and evaluation stops at the first false, so a failing
        /// details check skips all later groups.
        /// </summary>
        public override bool IsValid => IsDetailsValid && IsAdditionalInputValid && IsKeywordsValid && IsCustomFieldsValid && IsAssigneesValid && IsRoleDescriptionValid && IsSummaryValid;

        public override bool IsDetailsValid
        {
            // The checks run in this order and the first failure returns false. A missing
            // workspace fails at once, before any rate or field check runs.
            get
            {
                // validate placement
                if (PlacementManager.SingleWorkspace == null || !PlacementManager.SingleWorkspace.Validator.Validate(PlacementManager.SingleWorkspace, false, _validateOnCommit))
                    return false;

                // Validate rates
                if (!IsBookingRatesValid)
                    return false;

                if (!IsRecordSourceValid)
                    return false;

                if (!IsWorkShiftValid())
                    return false;

                if (!IsApplicantValid)
                    return false;

                if (!IsMainContactValid)
                    return false;

                if (!IsPrimaryAddressValid)
                    return false;

                if (!IsJobTitleValid)
                    return false;

                if (!IsJobFunctionValid)
                    return false;

                if (!IsPaymentValid)
                    return false;

                if (!IsChargeValid)
                    return false;

                if (!IsStatusValid)
                    return false;

                if (!IsCompanyDepartmentValid)
                    return false;

                if (!IsFilledByValid)
                    return false;

                if (!IsStartDateValid)
                    return false;

                if (!IsEndDateValid)
                    return false;

                if (!IsNoticeValid)
                    return false;

                if (!IsCareerLevelValid)
                    return false;

                if (!IsReasonValid)
                    return false;

                if (!IsWorkLocationArrangementValid)
                    return false;

                if (!IsDepartmentValid)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// EmploymentType and RebateStages are plain settable flags, so this result depends on what
        /// the caller last assigned to them and not on workspace data.
        /// </summary>
        public bool IsAdditionalInputValid => IsInvoiceContactValid && IsInvoiceAddressValid && IsPurchaseOrderNumberValid && IsRebateStagesValid && IsEmploymentTypeValid;

        /// <summary>
        /// Status never blocks validation for placements.
        /// </summary>
        public override bool IsStatusValid => true;

        /// <summary>
        /// A missing workspace gives 0 and so false; an applicant counts only with a positive
        /// person id.
        /// </summary>
        public bool IsApplicantValid => (CurrentWorkSpace?.Item.PersonId ?? 0) > 0;

        public bool IsCompanyPurchaseOrderRequired { get; set; }

        public bool IsFilledByValid
        {
            get
            {                
                return (CurrentWorkSpace?.Item.FilledByUserId ?? 0) > 0;
            }
        }

        public bool IsCompanyDepartmentValid
        {
            get
            {
                // When the department is not mandatory the check passes whatever id is stored;
                // otherwise a null or 0 id fails.
                if (!MandatoryFields.IsDepartmentRequired)
                    return true;

                return (CurrentWorkSpace?.Item.CompanyDepartmentId ?? 0) > 0;
            }
        }

        public bool IsDepartmentValid
        {
            get
            {
                // Uses the same mandatory flag and department id as IsCompanyDepartmentValid, so
                // the two always give the same answer.
                if (!MandatoryFields.IsDepartmentRequired)
                    return true;

                return (CurrentWorkSpace?.Item.CompanyDepartmentId ?? 0) > 0;
            }
        }

        public bool IsTimesheetStartDateValid
        {
            get
            {               
                // Freelance placements need no online timesheet start date. Any other work type
                // needs a non-null date, and a missing workspace compares null to null and fails.
                if (CurrentWorkSpace?.Item.WorkType == WorkType.Freelance)
                {
                    return true;
                }
                
                return CurrentWorkSpace?.Item.OnlineTimesheetStartDate != null;
            }
        }

        public bool IsTimesheetSubmissionOptionValid
        {
            get
            {                
                return CurrentWorkSpace.Item.WorkType == WorkType.Freelance;
            }
        }

        public bool IsPurchaseOrderNumberValid
        {
            get
            {
                // Enforced only after IsCompanyPurchaseOrderRequired has been set to true; then a
                // null, empty or whitespace-only number fails.
                return !IsCompanyPurchaseOrderRequired || !string.IsNullOrWhiteSpace(CurrentWorkSpace?.Item.PurchaseOrderNumber);
            }
        }

        /// <summary>
        /// Needs a workspace, and its job description must reach the minimum length taken from the
        /// mandatory-field settings.
        /// </summary>
        public bool IsRoleDescriptionValid => CurrentWorkSpace != null && (CurrentWorkSpace.Item.JobDescription).IsMinimumLength(MandatoryFields.RoleDescriptionMinimumLength);

        public bool IsInvoiceAddressValid
        {
            get
            {
                if (!MandatoryFields.IsInvoiceAddressRequired)
                    return true;

                // The lifted comparison makes a null address id compare false against 0, so a
                // missing workspace or unset address fails when the address is required.
                return CurrentWorkSpace?.Item.InvoiceCompanyAddressId > 0;
            }
        }

        public bool IsEmploymentTypeValid { get; set; }

        public bool IsRebateStagesValid { get; set; }
        /// <summary>
        /// The source id as loaded. SuperSave and PostSaveCommitActions compare RecordSourceId with
        /// it to decide whether the source changed.
        /// </summary>
        public int? OriginalRecordSourceId { get; set; }

        /// <summary>
        /// True only for two or more people; one person or an empty list gives false.
        /// </summary>
        public bool IsPlacingMultiplePeople => PersonList?.Count > 1;

        public IPlacement ExistingPlacement { get; set; }

        public IList<ISubmissionWarningData> SubmissionWarningData
        {
            get
            {
                var list = new List<ISubmissionWarningData>();

                if (_warningDataDict == null)
                    return list;

                // Only entries whose key matches a person still in PersonList are returned. Stale
                // entries therefore never appear, even before ClearUnusedWarningData has removed
                // them. The result is a new list each call.
                list.AddRange(_warningDataDict
                              .Select(
                                  warningData =>
                                  new
                                  {
                                      warningData,
                                      found = PersonList.Any(person => warningData.Key == person.Id)
                                  })
                              .Where(i => i.found)
                              .Select(i => i.warningData.Value));

                return list;
            }
        }

        /// <summary>
        /// 0 when the list is empty.
        /// </summary>
        public int NumberOfPlacements => PersonList?.Count ?? 0;

        /// <summary>
        /// Set only in SuperSave when more than one person is placed, from the job id of the first
        /// committed placement.
        /// </summary>
        public int? MultiPlaceJobId { get; private set; }

        /// <summary>
        /// When true, SuperSave commits all retained job fee workspaces right after the insert.
        /// </summary>
        public bool HasRetainedFeesChanged { get; set; }
        #endregion

        #endregion

        #region Workspace Methods

        public override void CreateRecord(bool overwriteExisting, IPlacement businessObject = null)
        {
            // Clearing all workspaces and the current one forces the insert workspace below to be
            // created afresh.
            if (overwriteExisting)
            {
                PlacementManager.ClearWorkspaces();
                CurrentWorkSpace = null;
            }

            // Without overwrite an existing workspace is kept and businessObject is ignored.
            if (CurrentWorkSpace == null)
            {
                CurrentWorkSpace = PlacementManager.CreateWorkSpaceForInsert(businessObject);
            }
        }

        public bool ExtendPlacement(IPlacement placement, int modifiedUserId, DateTime newEndDate, IContractPeriodManager contractPeriodManager, IContractPeriodActivityManager contractActivityManager, IBookingRateManager bookingRateManager, decimal? newStandardRate, ContractPeriodContractOption contractOption, string contractPeriodNotes, string newRateDescription, string newRateName)
        {
            // The body runs under the Required scope option and ReadCommitted isolation passed to
            // ExecuteIntoTransaction; it returns true when every step completes.
            return ExecuteIntoTransaction(() =>
            {
                // A default-constructed PlacementManager, separate from the one the
                // PlacementManager property holds.
                var pm = new PlacementManager();
                // Read before UpdateEndDate. For an old end date D the extension runs from D+1 to
                // newEndDate; a placement with no end date gets an extension starting tomorrow.
                var startDate = placement.EndDate ?? DateTime.Today;
                pm.UpdateEndDate(placement, newEndDate, modifiedUserId, false);
                contractPeriodManager.AddExtension(placement.Id, startDate.AddDays(1), newEndDate, contractOption, contractPeriodNotes);
                if (newStandardRate.HasValue)
                {
                    // Rates are selected for this placement in the user's currency only when
                    // nothing is loaded yet, so GetLastStandardRate has data to work from.
                    if (!bookingRateManager.IsLoaded)
                    {
                        bookingRateManager.Select(DramevioTableId.Placement, placement.Id, UsersCurrencyId);
                    }
                    // The new standard rate is built from this one and covers the same span as the
                    // new contract extension.
                    var currentRate = bookingRateManager.GetLastStandardRate();
                    // add new rate based on previous one
                    bookingRateManager.AddNewStandardRate(currentRate, newStandardRate.Value, newEndDate, startDate.AddDays(1), newRateDescription, newRateName);
                }

                return true;
            }, TransactionScopeOption.Required, IsolationLevel.ReadCommitted, "ExtendPlacement");
        }

        /// <summary>
        /// Saving is done entirely by SuperSave; this only passes the compliance job id through.
        /// </summary>
        public bool SaveRecord(int? autoGenerateComplianceJobId)
        {
            return SuperSave(autoGenerateComplianceJobId);
        }
        #endregion

        #region Private Methods

        private bool SuperSave(int? autoGenerateComplianceJobId)
        {
            // Base completion and the invoicing address link must exist before the checks below
            // read the workspace and AssignedAddressLinks is passed to the insert.
            CompleteWorkspaceData();
            // Only non-freelance placements whose standard payment uses the fixed-term contract
            // interval are flagged. The flag is only ever set here, never cleared.
            if (CurrentWorkSpace.Item.WorkType != WorkType.Freelance)
            {
                if (StandardPayment?.ChargeInterval == ChargePaymentInterval.FixedTermContractPayment)
                {
                    CurrentWorkSpace.Item.IsFixedTermContract = true;
                }
            }

            // the person will be the same on all splits
            var splitFees = AssignedSplitFees?.ToList();
            splitFees?.ForEach(i=> i.PersonId = CurrentWorkSpace.Item.PersonId);

            var sourceCommitted = false;
            // A positive id that differs from the loaded one is attached as a reference to an
            // existing source.
            if (RecordSourceId > 0 && RecordSourceId != OriginalRecordSourceId)
            {
                CurrentWorkSpace.Item.RecordSource = new RecordSourceItem() { Id = RecordSourceId };
            }
            else if (RecordSourceId <= 0 && RecordSourceTableId > 0 && RecordSourceRecordId > 0)
            {
                // With no source id but a source table and record, the first source workspace is
                // repointed to the placement's person and committed. A failed commit ends the save
                // with false before anything is inserted.
                if (RecordSourceManager?.WorkSpaceCount > 0)
                {
                    RecordSourceManager.WorkSpaces[0].Item.TableId = DramevioTableId.Person;
                    RecordSourceManager.WorkSpaces[0].Item.RecordId = CurrentWorkSpace.Item.PersonId;
                    var ws = RecordSourceManager.WorkSpaces[0];
                    if (!ws.Commit(true))
                    {
                        return false;
                    }
                    // The new source row is linked back to the chosen source id through the
                    // record-source table.
                    CurrentWorkSpace.Item.RecordSource = new RecordSourceItem()
                    {
                        Id = ws.Item.Id,
                        SourceTableId = DramevioTableId.RecordSource,
                        SourceRecordId = RecordSourceId,
                    };
                    this.RecordSourceManager.ClearAllLists();
                    // Tells the block below not to overwrite the source that was just committed.
                    sourceCommitted = true;
                }
            }

            // A job id of 0 is stored as null, so the placement is saved with no linked job.
            if (CurrentWorkSpace.Item.JobId == 0)
                CurrentWorkSpace.Item.JobId = null;

            // Stays null unless the placement is enabled for timesheets and expenses.
            int? accountingEntityId = null;

            // This block runs after the two branches above and, unless a new source workspace was
            // just committed, overwrites any RecordSource they set whenever any of the three source
            // values is positive. In that case the final source comes from these plain property
            // values.
            if (!sourceCommitted && (RecordSourceId > 0 || RecordSourceTableId > 0 || RecordSourceRecordId > 0))
            {
                CurrentWorkSpace.Item.RecordSource = new RecordSourceItem()
                {
                    Id = RecordSourceId,
                    SourceTableId = RecordSourceTableId,
                    SourceRecordId = RecordSourceRecordId,
                    MediaChannelListItemId = RecordSourceMediaChanelId,
                    LinkedOnDate = RecordSourceLinkedOnDate,
                };
            }

            // Get the correct accounting entity id when placement is enabled for timesheets and expenses
            if (IsEnabledForTimesheetsAndExpenses)
            {
                // The first accounting entity returned, or null when none exists.
                accountingEntityId = IoC.Resolve<IAccountingEntityManager>().Select().FirstOrDefault()?.Id;
            }

            // ContractPeriodContractOption.DoNotAddPeriod is passed here because
            // PostSaveCommitActions adds the initial period using ContractOption. The person ids
            // come from PersonList and the split fees from the copy made above.
            var result = _placementManager.SuperInsert(CurrentWorkSpace.Item, PersonList?.Select(obj => obj.Id).ToList(), false, IsEnabledForTimesheetsAndExpenses, accountingEntityId, RecordGroupIdList, ContractPeriodContractOption.DoNotAddPeriod, AssignedKeywordRecordLinks, AssignedCustomFieldValues, AssignedAddressLinks, AssignedRecordOwners, AssignedDocuments, AssignedBookingRate, AssignedWorkShifts, splitFees, AssignedRebateStages, autoGenerateComplianceJobId);

            if (HasRetainedFeesChanged)
            {
                RetainedJobFeeManager?.CommitAll(true);
            }

            // The first id returned becomes the committed record id, and later the workspace's id.
            CommittedRecordId = result[0];

            if (IsPlacingMultiplePeople)
            {
                // Reads the first committed placement back to learn which job it was attached to.
                var placements = IoC.Resolve<IPlacementManager>().SelectBasic(new[] { CommittedRecordId }, default(DramevioTableId), 0, false);
                if (placements.Count > 0)
                {
                    var placement = placements.FirstOrDefault();
                    MultiPlaceJobId = placement?.JobId;
                }
            }

            CurrentWorkSpace.Item.Id = CommittedRecordId;
            // The item is recorded as last committed before ClearAllItems empties the held lists.
            PlacementManager.SetLastCommittedItem(CurrentWorkSpace.Item);

            // After committing reset ALL lists
            ClearAllItems();

            // Success means the insert returned a positive id; 0 or a negative id returns false.
            return CommittedRecordId > 0;
        }

        protected override bool SaveRecordSource(int recordId)
        {
            // Returns true without saving, because SuperSave and PostSaveCommitActions set the
            // source.
            return true;
        }

        /// <summary>
        /// Replaces any loaded booking rates with insert workspaces built from clones of the given
        /// rates. A null sequence leaves the manager empty.
        /// </summary>
        public void InitialiseBookingRates(IEnumerable<IBookingRate> rates)
        {
            var bookingRateManager = WorkShiftRateSuperManager.BookingRateManager;
            bookingRateManager.ClearAllLists();
            if (rates == null)
                return;

            // ensure that the standard rate is the first to be added
            // ReSharper disable PossibleMultipleEnumeration
            var list = rates.ToList();
            // ReSharper restore PossibleMultipleEnumeration
            IBookingRate standard = null;
            foreach (var rate in list)
            {
                // If several rates are standard, the last one found is used.
                if (rate.IsStandard)
                    standard = rate;
            }
            // For example [A, S, C] with S standard becomes [S, A, C]. When the standard rate is
            // already first, or there is none, the order is unchanged.
            if (standard != null && list.IndexOf(standard) > 0)
            {
                list.Remove(standard);
                list.Insert(0, standard);
            }
            foreach (var rate in list)
            {
                // The caller's objects are reset in place, so their ids, record link and audit
                // users no longer point at their source record, and the clones inherit these
                // cleared values.
                rate.TableId = DramevioTableId.Placement;
                rate.RecordId = 0;
                rate.Id = 0;
                rate.CreatedUserId = null;
                rate.ModifiedUserId = null;
                // Workspaces are only created here and not committed, unlike the shifts in
                // InitialiseWorkShifts.
                bookingRateManager.CreateWorkSpaceForInsert(rate.Clone());
            }
        }

        /// <summary>
        /// Replaces loaded work shifts with cleared clones of the given shifts. Each clone is
        /// committed in memory through CommitNonSave, so IsWorkShiftValid can see them.
        /// </summary>
        public void InitialiseWorkShifts(IEnumerable<IWorkShift> shifts)
        {
            var workShiftManager = WorkShiftRateSuperManager.WorkShiftManager;
            workShiftManager.ClearAllLists();
            if (shifts == null)
                return;

            foreach (var shift in shifts)
            {
                shift.TableId = DramevioTableId.Placement;
                shift.RecordId = 0;
                shift.Id = 0;
                shift.CreatedUserId = null;
                shift.ModifiedUserId = null;
                var ws = workShiftManager.CreateWorkSpaceForInsert(shift.Clone());
                workShiftManager.CommitNonSave(ws);
            }
        }

        /// <summary>
        /// Adds the current applicant to PersonList if missing. It then loads or reuses warning
        /// data for every listed person against the current job and contacts, and prunes data for
        /// people no longer listed.
        /// </summary>
        public void LoadMultipleWarningData(int gracePeriodMonths)
        {
            // only add if the person is not already in the list 
            if (CurrentWorkSpace.Item.PersonId > 0 && PersonList.All(obj => obj.Id != CurrentWorkSpace.Item.PersonId))
            {
                // Only added when the basic person lookup finds a record.
                var person = new PersonManager().SelectBasic(new[] { CurrentWorkSpace.Item.PersonId }).FirstOrDefault();
                if (person != null)
                    PersonList.Add(person);
            }

            var submissionManager = new PersonSubmissionManager();
            var placementId = CurrentWorkSpace.Item.JobId;
            var companyContactId = CurrentWorkSpace.Item.CompanyContactId;
            var agencyContactId = CurrentWorkSpace.Item.WorkingForCompanyContactId;           

            // Without a job no warnings are loaded, and the early return also skips the pruning at
            // the end.
            if (placementId == null)
                return;

            foreach (var person in PersonList)
            {
                // if data already exists, check that the data is valid and exit
                if (_warningDataDict.TryGetValue(person.Id, out var data))
                {
                    // Cached data is reused only when both contacts and the job still match;
                    // otherwise it is fetched again.
                    if (data.CompanyContactId == companyContactId
                        && data.WorkingForCompanyContactId == agencyContactId
                        && data.JobId == placementId)
                        continue;
                }

                var warningData = submissionManager.SelectSubmissionWarningData(person.Id, placementId, companyContactId,
                    agencyContactId, gracePeriodMonths, PersonSubmissionLevelRecordType.Placement, true);

                // this may have been cleared on load
                warningData.Person = person;
                // A null company contact is stored as 0, while a null agency contact is stored as
                // null.
                warningData.CompanyContactId = companyContactId ?? 0;
                warningData.WorkingForCompanyContactId = agencyContactId;
                // Associated contacts are rebuilt from scratch using only the positive contact
                // ids.
                warningData.ClearAssociatedContacts();

                if (companyContactId > 0)
                {
                    warningData.AddAssociatedContactId(companyContactId.Value);
                }

                if (agencyContactId > 0)
                {
                    warningData.AddAssociatedContactId(agencyContactId.Value);
                }

                // data is non-null only when TryGetValue found an entry; removing it first keeps
                // Add from failing on a duplicate key.
                if (data != null)
                {
                    _warningDataDict.Remove(person.Id);
                }

                _warningDataDict.Add(person.Id, warningData);
            }

            // remove data if no longer relevant           
            ClearUnusedWarningData();
        }

        /// <summary>
        /// With append false the list is replaced. For example, adding [P1, P2] to [P2] gives [P2,
        /// P1], and the applicant becomes P1.
        /// </summary>
        public void AddPeople(IEnumerable<IPerson> people, int gracePeriodMonths, bool append = true)
        {
            if (!append)
                PersonList.Clear();

            // Materialised once so the sequence is not enumerated twice; people must not be null.
            var peopleArray = people as IPerson[] ?? people.ToArray();

            foreach (var person in peopleArray)
            {
                // check that the person is not already listed
                if (PersonList.FirstOrDefault(per => per.Id == person.Id) == null)
                {
                    PersonList.Add(person);
                }
            }
                    
            // Takes the first of the passed people, not of PersonList. An empty sequence sets 0,
            // so LoadMultipleWarningData adds no applicant.
            CurrentWorkSpace.Item.PersonId = peopleArray.FirstOrDefault()?.Id ?? 0;
            LoadMultipleWarningData(gracePeriodMonths);            
        }

        public void SetRetainedState(int jobId = 0)
        {
            // A job id of 0 marks the placement as not retained and loads no fees.
            if (jobId == 0)
            {
                _isRetained = false;
            }
            else
            {
                // Loads the job's retained fees so SuperSave can commit them when
                // HasRetainedFeesChanged is set.
                RetainedJobFeeManager.Select(jobId);
                _isRetained = true;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Non-freelance placements need a work shift manager with at least one loaded shift or
        /// pending workspace.
        /// </summary>
        private bool IsWorkShiftValid()
        {
            // no need to check booking rates etc if it's a freelance timesheet placement
            if (CurrentWorkSpace?.Item.WorkType == WorkType.Freelance)
                return true;

            if (WorkShiftRateSuperManager == null)
                return false;

            // Fails only when there are neither loaded shifts nor workspaces; either one alone is
            // enough.
            if (WorkShiftRateSuperManager.WorkShiftManager.Count == 0 && WorkShiftRateSuperManager.WorkShiftManager.WorkSpaceCount == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Returns false without creating anything when either date is missing. An unset option
        /// defaults to a single initial period.
        /// </summary>
        private bool CreateContractPeriod(ContractPeriodContractOption contractOption, IPlacement placement)
        {
            if (placement.StartDate == null || placement.EndDate == null)
                return false;

            if (contractOption == ContractPeriodContractOption.NotSet)
                contractOption = ContractPeriodContractOption.AddSingleInitialPeriod;

            var pm = IoC.Resolve<IContractPeriodManager>();
            var startDate = placement.StartDate.Value;
            var endDate = placement.EndDate.Value;
            pm.IsParentValueUpdated = false;
            // Uses CommittedRecordId, so it must run after SuperSave has set that id.
            return pm.AddInitialPeriod(CommittedRecordId, startDate, endDate, contractOption);
        }

        /// <summary>
        /// Removes warning entries whose stored person no longer appears in PersonList.
        /// </summary>
        private void ClearUnusedWarningData()
        {
            // get unused records
            var records = _warningDataDict
                          .Select(
                              data =>
                              new
                              {
                                  data,
                                  found =
                                      PersonList.Any(
                                          person => person.Id == data.Value.Person.Id)
                              }).Where(i => !i.found).Select(i => i.data.Value.PersonId).ToList();

            // The ids are collected into a list first so the dictionary is not changed while it is
            // being enumerated.
            foreach (var personId in records)
            {
                _warningDataDict.Remove(personId);
            }
        }
        
        /// <summary>
        /// The work type is read before the base actions run. Temporary and contract placements
        /// then get their initial period and, when enabled, a timesheet config. A failed period
        /// returns false and skips the source update. The source is then created or reassigned when
        /// it differs from the loaded one, or when none was loaded but a source table is set. The
        /// flag argument is true only when an original source existed and no source table is set.
        /// </summary>
        protected override bool PostSaveCommitActions(IPlacement placement)
        {
            var workType = placement.WorkType;
            base.PostSaveCommitActions(placement);
            if (workType == WorkType.Temporary || workType == WorkType.Contract)
            {
                // Create the initial contract period
                if (!CreateContractPeriod(ContractOption, placement))
                {
                    // Reports the failure against the shared job and placement data area.
                    SaveErrorDataArea = MainRecordDataArea.JobPlacementShared;
                    return false;
                }

                // Create the placement timesheet config record with default settings
                // when placement is enabled for timesheets and expenses
                ConditionallyCreateTimesheetConfig(placement.Id);
            }

            // force the source to be created if linking to existing person + source is null/empty
            if ((OriginalRecordSourceId != RecordSourceId) || (OriginalRecordSourceId == null && RecordSourceTableId != null))
            {
                // create or assign a new source
                IoC.Resolve<IRecordSourceManager>().UpdateCreateAssignPlacementSource(placement.Id, RecordSourceId, StaticUserProxy.UserProxy.User.Id,
                    placement.PersonId, RecordSourceTableId, RecordSourceRecordId, RecordSourceMediaChanelId, (OriginalRecordSourceId != null && RecordSourceTableId == null), StaticUserProxy.UserProxy.User.Id);
            }
            // Reached only when no contract period failed.
            return true;
        }

        /// <summary>
        /// Does nothing when timesheets and expenses are disabled or no accounting entity exists;
        /// otherwise it builds the config from the first accounting entity.
        /// </summary>
        private void ConditionallyCreateTimesheetConfig(int placementId)
        {
            // only create record when placement is enabled for timesheets and expenses
            if (!IsEnabledForTimesheetsAndExpenses)
                return;

            var accountingEntity = IoC.Resolve<IAccountingEntityManager>().Select().FirstOrDefault();
            if (accountingEntity == null)
                return;

            IoC.Resolve<IPlacementTimesheetConfigManager>().CreateNewFromConfig(placementId, accountingEntity);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Comes from the state set by SetRetainedState, not from the IsRetained property below.
        /// </summary>
        public override bool IsRetainedJob
        {
            get
            {
                return _isRetained;
            }
        }

        /// <summary>
        /// A separate settable flag, not linked to _isRetained or IsRetainedJob.
        /// </summary>
        public bool IsRetained { get; set; }
        #endregion

        /// <summary>
        /// Runs the base completion first, then adds an invoicing address link when an invoice
        /// address is set.
        /// </summary>
        protected override void CompleteWorkspaceData()
        {
            base.CompleteWorkspaceData();

            if (CurrentWorkSpace?.Item.InvoiceCompanyAddressId > 0)
            {
                // Only the link workspace is created here; it is saved through
                // AssignedAddressLinks during the insert.
                var addressLink = AddressSuperManager.AddressLinkManager.CreateWorkSpaceForInsert();
                addressLink.Item.IsInvoicing = true;
                addressLink.Item.AddressId = CurrentWorkSpace.Item.InvoiceCompanyAddressId.Value;
                addressLink.Item.TableId = CurrentDramevioTableId;
            }
        }

        protected override void CaptureRecordSaveCache()
        {
            // Caching is skipped unless a cache service exists and the save cache object is a
            // placement cache object.
            if (RecordCacheService == null || !(RecordSaveCacheObject is IMainNewPlacementCacheObject))
                return;

            base.CaptureRecordSaveCache();
            UpdateCache();
        }

        /// <summary>
        /// Saves the service's current cache object cast to the placement cache type, which is null
        /// if it is not one.
        /// </summary>
        protected override void UpdateCache()
        {
            RecordCacheService?.SaveRecordCache(RecordCacheService?.CacheObject as IMainNewPlacementCacheObject);
        }
    }
}
