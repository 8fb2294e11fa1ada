/*
 * Extends the main-record save pipeline for records that carry work shifts, booking rates and
 * rebate stages. Its validation properties read the current record workspace and the first
 * standard booking-rate workspace from the injected work shift rate super manager, and each
 * property answers one mandatory-field or value-range question. The initialise methods clear the
 * rate and shift managers and refill them with cloned copies reset to record id zero. The create
 * helpers add a default standard rate or a Monday-to-Friday shift only when none exists. On save,
 * pending shifts, rates and rebate stages are captured into the save cache. After the main record
 * commits, booking rates are committed first and then work shifts, each stamped with the committed
 * record id, and the first failure stops the sequence with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Messaging;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Comments.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Helpers;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.MediaAdvertising;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The <see cref="BaseMainRecordSuperManager"/> provides core logic for inserting/updating business object records within the system; and also supports the capability for adding notes to the record through the <see cref="ICommentSuperManager"/> and attaching one or more file to the record using the <see cref="IDocumentSuperManager"/>.
    /// </summary>
    /// <typeparam name="TBusinessObjectInterface">The type of business object the super manager is for.</typeparam>
    /// <typeparam name="TMandatoryFieldsInterface">The interface type for what in the system is classed as a mandatory field for the implementing super manager.</typeparam>
    public abstract class BaseMainRecordWorkShiftRateSuperManager<TBusinessObjectInterface, TMandatoryFieldsInterface> : BaseMainRecordSuperManager<TBusinessObjectInterface, TMandatoryFieldsInterface>, IBaseMainRecordWorkShiftRateSuperManager<TBusinessObjectInterface, TMandatoryFieldsInterface>
        where TBusinessObjectInterface : class, IJobPlacementShared
        where TMandatoryFieldsInterface : class, IJobPlacementSharedMandatoryFields
    {
        /// <summary>
        /// Backing field for SplitFeeManager. It stays null until the property is first read, when
        /// it is resolved from the container.
        /// </summary>
        private ISplitFeeManager _splitFeeManager;
        /// <summary>
        /// Backing field for RetainedJobFeeManager. It is resolved from the container on first
        /// read, in the same way as the split fee manager.
        /// </summary>
        private IRetainedJobFeeManager _retainedJobFeeManager;

        /// <summary>
        /// Each concrete subclass must supply this flag.
        /// </summary>
        public abstract bool IsRetainedJob { get; }

        /// <summary>Initializes a new instance of the <see cref="BaseMainRecordSuperManager{TBusinessObjectInterface, TMandatoryFieldsInterface}" /> class.</summary>
        /// <param name="cacheService">The cache service.</param>
        /// <param name="dramevioTableId">The current dramevio table id.</param>
        /// <param name="userProxy">The data proxy containing information about the current user.</param>
        /// <param name="dataProxy">Provides access to both reading and writing to the data store.</param>
        /// <param name="keywordRecordLinkManager">Provides access to setting and getting <see cref="IKeywordRecordLink">Keyword(s)</see> relating to a particular record.</param>
        /// <param name="mandatoryFields">The mandatory fields which are setup for the specified <see cref="DramevioTableId"/>.</param>
        /// <param name="userFieldValueManager">The manager responsible for loading and saving <see cref="IUserFieldValue">user field values</see> for a particular record.</param>
        /// <param name="recordSourceManager">The manager responsible for loading and saving <see cref="IRecordSource">record source</see> for a particular record.</param>
        /// <param name="commentSuperManager">The comment super manager.</param>
        /// <param name="documentSuperManager">The document super manager.</param>
        /// <param name="recordGroupLinkManager">The record group link manager.</param>
        /// <param name="binaryDataHelper">The binary data helper.</param>
        /// <param name="recordOwnerManager">The record owner manager.</param>
        /// <param name="workShiftRateSuperManager">The <see cref="WorkShiftRateSuperManager"/> which is linked to this super manager. Must not be <see langword="null"/>.</param>
        /// <param name="rebateStageManager">The rebate stage manager.</param>
        /// <param name="usersCurrencyId">The currency id of the current user.</param>
        /// <exception cref="System.ArgumentNullException">workShiftRateSuperManager</exception>
        protected BaseMainRecordWorkShiftRateSuperManager(
            IMainNewRecordCacheService cacheService,
            DramevioTableId dramevioTableId,
            IUserProxy userProxy,
            IDataProxy dataProxy,
            TMandatoryFieldsInterface mandatoryFields,
            IWorkShiftRateSuperManager workShiftRateSuperManager,
            IKeywordRecordLinkManager keywordRecordLinkManager,
            IUserFieldValueManager userFieldValueManager,
            IRecordSourceManager recordSourceManager,
            ICommentSuperManager commentSuperManager,
            IDocumentSuperManager documentSuperManager,
            IRecordGroupLinkManager recordGroupLinkManager,
            IBinaryDataHelper binaryDataHelper,
            IRecordOwnerManager recordOwnerManager,
            IRebateStageManager rebateStageManager,
            int? usersCurrencyId)
            : base(
                cacheService,
                dramevioTableId,
                userProxy,
                dataProxy,
                keywordRecordLinkManager,
                userFieldValueManager,
                recordSourceManager,
                commentSuperManager,
                documentSuperManager,
                recordGroupLinkManager,
                recordOwnerManager,
                mandatoryFields,
                binaryDataHelper, null, null, null, null, usersCurrencyId)
        {
            // Checked before assignment so a null manager fails at construction. Most rate and
            // shift members below dereference it without a null check.
            Check.Argument.IsNotNull(workShiftRateSuperManager, nameof(workShiftRateSuperManager));

            WorkShiftRateSuperManager = workShiftRateSuperManager;
            // The rebate stage manager is not checked and may be null. Every member that uses it
            // goes through a null-conditional or a null test.
            RebateStageManager = rebateStageManager;

            // The linked manager starts with this flag false whatever value it held before this
            // manager was built.
            WorkShiftRateSuperManager.IsParentValueUpdated = false;
        }

        /// <summary>
        /// Set once in the constructor and never replaced, so all rate and shift work goes through
        /// the same manager instance.
        /// </summary>
        public IWorkShiftRateSuperManager WorkShiftRateSuperManager { get; }
        /// <summary>
        /// The booking rate manager recomputes this on every read. Callers such as IsChargeValid
        /// read it several times, and each read is a fresh lookup that may be null.
        /// </summary>
        public IWorkspace<IBookingRate> StandardPaymentWorkSpace
        {
            get { return WorkShiftRateSuperManager.BookingRateManager.GetFirstStandardRateWorkSpace(); }
        }

        public IBookingRate StandardPayment
        {
            get
            {
                // A workspace is preferred so that unsaved edits to the standard rate are seen.
                // Without one, this falls back to the manager's first standard rate, which may be
                // null.
                var standardRateWorkSpace = StandardPaymentWorkSpace;
                if (standardRateWorkSpace != null)
                {
                    return standardRateWorkSpace.Item;
                }

                return WorkShiftRateSuperManager.BookingRateManager.GetFirstStandardRate();
            }
        }

        public IWorkShift FirstWorkShift
        {
            // Null when the manager holds no shifts, otherwise the item at index 0.
            // IsInitialShiftValid and IsWorkShiftsValid both depend on that null.
            get { return WorkShiftRateSuperManager.WorkShiftManager.Count == 0 ? null : WorkShiftRateSuperManager.WorkShiftManager.Items[0]; }

        }

        /// <summary>
        /// Taken straight from the constructor argument without a check, so callers must allow for
        /// null.
        /// </summary>
        public IRebateStageManager RebateStageManager { get; }

        public ISplitFeeManager SplitFeeManager
        {
            get
            {
                // Resolved once from the container on first access and reused after that.
                if (_splitFeeManager == null)
                    _splitFeeManager = IoC.Resolve<ISplitFeeManager>();

                return _splitFeeManager;
            }
        }
        /// <summary>
        /// Lets a caller force IsPaymentValid to false whatever the rate values are. Nothing in
        /// this class sets it.
        /// </summary>
        public bool IsPaymentEntryInvalid { get; set; }

        /// <summary>
        /// Forces IsChargeValid to false in the same way, and is also only set by callers.
        /// </summary>
        public bool IsChargeEntryInvalid { get; set; }

        /// <summary>
        /// A field that is not mandatory is always valid. A mandatory one needs a current workspace
        /// and a list item id above zero, so an id of zero means nothing is chosen.
        /// </summary>
        public bool IsJobFunctionValid
        {
            get
            {
                if (MandatoryFields.IsJobFunctionRequired)
                {
                    var workspace = CurrentWorkSpace;
                    return workspace != null && workspace.Item.JobFunctionListItemId > 0;
                }

                return true;
            }
        }

        /// <summary>
        /// Always required, unlike the mandatory-flag checks. A missing workspace or an address id
        /// of zero or less is invalid.
        /// </summary>
        public bool IsPrimaryAddressValid
        {
            get
            {
                var workspace = CurrentWorkSpace;
                return workspace != null && workspace.Item.PrimaryAddressId > 0;
            }
        }

        /// <summary>
        /// Always required. The company contact id must be positive and a workspace must exist.
        /// </summary>
        public bool IsMainContactValid
        {
            get
            {
                var workspace = CurrentWorkSpace;
                return workspace != null && workspace.Item.CompanyContactId > 0;
            }
        }

        /// <summary>
        /// Only checked when the mandatory fields mark the invoice contact as required. It then
        /// needs a positive invoice contact id.
        /// </summary>
        public bool IsInvoiceContactValid
        {
            get
            {
                if (MandatoryFields.IsInvoiceContactRequired)
                {
                    var workspace = CurrentWorkSpace;
                    return workspace != null && workspace.Item.InvoiceCompanyContactId > 0;

                }

                return true;
            }
        }

        /// <summary>
        /// Follows the same pattern as the job function check, with the job reason list item id.
        /// </summary>
        public bool IsReasonValid
        {
            get
            {
                
                if (MandatoryFields.IsReasonRequired)
                {
                    var workspace = CurrentWorkSpace;
                    return workspace != null && workspace.Item.JobReasonListItemId > 0;

                }

                return true;
            }
        }

        /// <summary>
        /// Null handling is the reverse of the other checks here. No workspace counts as valid, and
        /// only an explicit NotSet work type fails.
        /// </summary>
        public bool IsWorkTypeValid
        {
            get
            {
                var workspace = CurrentWorkSpace;
                return workspace == null || workspace.Item.WorkType != WorkType.NotSet;
            }
        }

        public bool IsNoticeValid
        {
            get
            {
                // When the notice interval is unset, any notice period is accepted.
                var workspace = CurrentWorkSpace;
                if (workspace != null && workspace.Item.NoticeInterval == NoticeType.NotSet)
                    return true;

                // When an interval is set, the period must be above zero. A missing workspace is
                // invalid at this step.
                workspace = CurrentWorkSpace;
                return workspace != null && workspace.Item.NoticePeriod > 0;
            }
        }

        /// <summary>
        /// Location is never validated for this kind of record, so this override always returns
        /// true.
        /// </summary>
        public override bool IsLocationValid
        {
            get
            {
                return true;
            }
        }

        public bool IsCareerLevelValid
        {
            get
            {
                if (MandatoryFields.IsCareerLevelRequired)
                {
                    var workspace = CurrentWorkSpace;
                    return workspace != null && workspace.Item.CareerLevelListItemId > 0;
                }

                return true;
            }
        }

        /// <summary>
        /// Work location is not validated and this always returns true.
        /// </summary>
        public bool IsWorkLocationValid
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The checks run in order and the first failure returns false: the entry flag, then the
        /// standard rate workspace, the charge currency and the interval, then the freelance and
        /// markup rules, and finally the amount.
        /// </summary>
        public bool IsChargeValid
        {
            get
            {
                if (IsChargeEntryInvalid)
                {
                    return false;
                }

                if (StandardPaymentWorkSpace == null)
                {
                    return false;
                }

                if (StandardPaymentWorkSpace.Item.ChargeCurrencyId < 1)
                {
                    return false;
                }

                if (StandardPaymentWorkSpace.Item.ChargeInterval == ChargePaymentInterval.None)
                {
                    return false;
                }

                var workSpace = CurrentWorkSpace;
                // A freelance record accepts only the two margin intervals. For example, a
                // freelance record whose standard rate charges per hour is invalid whatever the
                // amount.
                if (workSpace != null && workSpace.Item.WorkType == WorkType.Freelance && StandardPaymentWorkSpace.Item.ChargeInterval != ChargePaymentInterval.NetMargin && StandardPaymentWorkSpace.Item.ChargeInterval != ChargePaymentInterval.MarkupMargin)
                {
                    return false;
                }

                // A MarkupMargin charge must lie between 0 and 100 inclusive. For example, 35
                // passes and 120 fails. Any other interval only needs a charge that is not
                // negative.
                if (StandardPaymentWorkSpace.Item.ChargeInterval == ChargePaymentInterval.MarkupMargin)
                {
                    return StandardPaymentWorkSpace.Item.Charge >= 0 && StandardPaymentWorkSpace.Item.Charge <= 100;
                }

                return StandardPaymentWorkSpace.Item.Charge >= 0;
            }
        }

        /// <summary>
        /// Virtual so subclasses can replace it. It checks the payment currency, the interval and a
        /// payment that is not negative, and unlike the charge it has no upper bound.
        /// </summary>
        public virtual bool IsPaymentValid
        {
            get
            {
                if (IsPaymentEntryInvalid)
                {
                    return false;
                }

                if (StandardPaymentWorkSpace == null)
                {
                    return false;
                }

                if (StandardPaymentWorkSpace.Item.PaymentCurrencyId < 1)
                {
                    return false;
                }

                if (StandardPaymentWorkSpace.Item.PaymentInterval == ChargePaymentInterval.None)
                {
                    return false;
                }

                return StandardPaymentWorkSpace.Item.Payment >= 0;
            }
        }

        public bool IsStartDateValid
        {
            get
            {
                // A start date is required whenever a workspace exists, and a missing workspace is
                // invalid.
                var workspace = CurrentWorkSpace;
                return workspace != null && workspace.Item.StartDate != null;
            }
        }

        public bool IsEndDateValid
        {
            get
            {
                // No end date is needed when the work type is unset or freelance.
                var workspace = CurrentWorkSpace;
                if (workspace != null && workspace.Item.WorkType == WorkType.NotSet)
                    return true;

                workspace = CurrentWorkSpace;
                if (workspace != null && workspace.Item.WorkType == WorkType.Freelance)
                    return true;

                // Any workspace that holds an end date passes.
                workspace = CurrentWorkSpace;
                if (workspace != null && workspace.Item.EndDate != null)
                    return true;

                workspace = CurrentWorkSpace;
                var endDate = workspace?.Item.EndDate ?? DateTime.MaxValue;
                workspace = CurrentWorkSpace;
                return endDate < (workspace?.Item.StartDate ?? DateTime.MinValue);
            }
        }

        /// <summary>
        /// Needs at least one shift in the manager's Items list, because that is the list
        /// FirstWorkShift reads.
        /// </summary>
        public bool IsInitialShiftValid
        {
            get { return FirstWorkShift != null; }
        }

        public IRetainedJobFeeManager RetainedJobFeeManager
        {
            get
            {
                // Resolved from the container on first access and kept for later reads.
                if (_retainedJobFeeManager == null)
                    _retainedJobFeeManager = IoC.Resolve<IRetainedJobFeeManager>();

                return _retainedJobFeeManager;
            }
        }

        public bool IsWorkLocationArrangementValid
        {
            get
            {
                // Compared with greater-than, so any arrangement value above NotSet counts as
                // chosen.
                if (MandatoryFields.IsWorkArrangementRequired)
                {
                    var workspace = CurrentWorkSpace;
                    return workspace != null && workspace.Item.WorkLocationArrangement > WorkLocationArrangement.NotSet;
                }

                return true;
            }
        }

        protected IBaseMainNewJobPlacementCacheObject ShiftRateRecordSaveCacheObject
        {
            // Null when the base save cache object is not the job and placement cache type.
            get { return RecordSaveCacheObject as IBaseMainNewJobPlacementCacheObject; }
        }

        

        /// <summary>
        /// Gets the current charge interval for the WorkSpace
        /// </summary>
        public ChargePaymentInterval CurrentChargeInterval
        {
            get
            {
                // Reads CurrentWorkSpace.Item without a null check, so a current workspace must
                // exist. A record that is not freelance takes its interval from the first standard
                // rate, or ChargePaymentPer when there is none.
                if (CurrentWorkSpace.Item.WorkType != WorkType.Freelance)
                {
                    return WorkShiftRateSuperManager.BookingRateManager.FirstOrDefault(obj => obj.IsStandard)?.ChargeInterval ?? ChargePaymentInterval.ChargePaymentPer;
                }

                // For a freelance record, the record's own charge interval is returned whenever a
                // standard rate workspace exists.
                if (StandardPaymentWorkSpace?.Item.ChargeInterval != null)
                {
                    return CurrentWorkSpace.Item.ChargeInterval;
                }

                // With no standard rate workspace, the first rate's interval is used, and None is
                // returned when the manager has no rates.
                if (WorkShiftRateSuperManager.BookingRateManager.Count > 0)
                {
                    return WorkShiftRateSuperManager.BookingRateManager.Items[0].ChargeInterval;
                }

                return ChargePaymentInterval.None;
            }
        }

        public bool CanHaveAdditionalRates
        {
            get
            {
                // True only for a record that is not freelance and has a workspace and item, and
                // whose current interval is a fixed-rate one, so it is not a margin interval and
                // not None. CurrentChargeInterval may be evaluated twice on the way.
                var workspace = CurrentWorkSpace;
                return workspace?.Item != null &&
                       (workspace == null || workspace.Item.WorkType != WorkType.Freelance) &&
                       CurrentChargeInterval != ChargePaymentInterval.MarkupMargin &&
                       CurrentChargeInterval != ChargePaymentInterval.NetMargin &&
                       CurrentChargeInterval != ChargePaymentInterval.None;
            }
        }

        /// <summary> Gets/Returns current assigned booking rates</summary>
        protected List<IBookingRate> AssignedBookingRate
        {
            get
            {
                // Uncommitted items are moved into workspaces first so the returned list includes
                // pending rates. The result is null, not an empty list, when there are no
                // workspaces.
                WorkShiftRateSuperManager.BookingRateManager.MoveUncommittedItemsToWorkspaces();
                return WorkShiftRateSuperManager.BookingRateManager?.WorkSpaceCount != 0 ? WorkShiftRateSuperManager.BookingRateManager?.WorkSpaces.Select(obj => obj.Item).ToList() : null;
            }
        }

        /// <summary> Gets/Returns current assigned work shifts</summary>
        protected List<IWorkShift> AssignedWorkShifts
        {
            get
            {
                // The same flush happens before reading shifts, and null is returned when no shift
                // workspace exists.
                WorkShiftRateSuperManager.WorkShiftManager.MoveUncommittedItemsToWorkspaces();
                return WorkShiftRateSuperManager.WorkShiftManager?.WorkSpaceCount != 0 ? WorkShiftRateSuperManager.WorkShiftManager?.WorkSpaces.Select(obj => obj.Item).ToList() : null;
            }
        }

        protected List<IRebateStage> AssignedRebateStages
        {
            get
            {
                // With a null manager, the comparison of null with zero counts as not equal, and
                // the null-conditional chain then yields null, so the result is null in that case
                // as well.
                RebateStageManager?.MoveUncommittedItemsToWorkspaces();
                return RebateStageManager?.WorkSpaceCount != 0 ? RebateStageManager?.WorkSpaces.Select(obj => obj.Item).ToList() : null;
            }
        }

        

        /// <summary> Gets/Returns current assigned split fees </summary>
        protected IEnumerable<ISplitFee> AssignedSplitFees
        {
            get
            {
                // SplitFeeManager resolves on demand, so this branch is only taken if the
                // container returns null.
                if (SplitFeeManager == null)
                    return null;

                SplitFeeManager.MoveUncommittedItemsToWorkspaces();
                // Pending split fees are flushed into workspaces before reading, and null is
                // returned when there are none.
                return SplitFeeManager.WorkSpaceCount != 0 ? SplitFeeManager.WorkSpaces.Select(obj => obj.Item).ToList() : null;
            }
        }

        /// <summary>
        /// Set by callers. Nothing in this class reads it.
        /// </summary>
        public bool IsEnabledForTimesheetsAndExpenses { get; set; }

        public void CreateStandardRate(string name)
        {
            // An existing standard rate workspace is reused. A new one is created only when there
            // is none, so this never adds a second standard rate.
            var newStandardRateWorkspace = StandardPaymentWorkSpace;
            if (newStandardRateWorkspace == null)
            {
                newStandardRateWorkspace = WorkShiftRateSuperManager.BookingRateManager.CreateWorkSpace();
                // The payment interval follows the work type: Freelance gets a percentage,
                // Temporary gets per hour, and every other type, or a missing workspace, gets per.
                newStandardRateWorkspace.Item.PaymentInterval = CurrentWorkSpace?.Item.WorkType == WorkType.Freelance ? ChargePaymentInterval.ChargePaymentPercentage : (CurrentWorkSpace?.Item.WorkType == WorkType.Temporary ? ChargePaymentInterval.ChargePaymentPerHour : ChargePaymentInterval.ChargePaymentPer);
                // Falls back to the currency manager's default currency when there is no workspace
                // or the record has no payment currency id.
                newStandardRateWorkspace.Item.PaymentCurrencyId = CurrentWorkSpace?.Item.PaymentCurrencyId ?? IoC.Resolve<ICurrencyManager>().DefaultCurrency.Id;
                newStandardRateWorkspace.Item.IsStandard = true;
                newStandardRateWorkspace.Item.RecordType = BookingRateType.BookingRates;

                // Ties the new rate to this manager's table.
                newStandardRateWorkspace.Item.TableId = CurrentDramevioTableId;
            }

            // The name is only filled when empty, so a reused standard rate keeps the name it
            // already has.
            if (string.IsNullOrEmpty(newStandardRateWorkspace.Item.Name))
            {
                newStandardRateWorkspace.Item.Name = name;
            }
        }
        public void CreateFirstWorkShift(string name)
        {
            // Returns when any shift exists, so repeated calls never add a second default shift.
            if (WorkShiftRateSuperManager.WorkShiftManager.Count > 0)
            {
                return;
            }

            var workspace = WorkShiftRateSuperManager.WorkShiftManager.CreateWorkSpaceForInsert();
            // The default shift covers weekdays only.
            workspace.Item.IsMonday = workspace.Item.IsTuesday = workspace.Item.IsWednesday = workspace.Item.IsThursday = workspace.Item.IsFriday = true;
            workspace.Item.IsSaturday = workspace.Item.IsSunday = false;
            workspace.Item.TableId = CurrentDramevioTableId;
            workspace.Item.Name = name;
            // The default hours are 09:00 to 17:00.
            workspace.Item.StartTime = new TimeSpan(9, 0, 0);
            workspace.Item.EndTime = new TimeSpan(17, 0, 0);
            WorkShiftRateSuperManager.WorkShiftManager.CommitNonSave(workspace);
        }

        /// <summary>Initializes the <see cref="IBookingRate">work rates</see> for the main record.</summary>
        /// <param name="rates">The booking rates.</param>
        /// <param name="tableId">The table id the rates are assigned to.</param>
        public void InitialiseRates(IEnumerable<IBookingRate> rates, DramevioTableId tableId)
        {
            // Read once and used to convert both charge and payment for every rate in the loop.
            var defaultCurrency = IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId;
            // Existing rates are cleared first, so this replaces the list rather than appending to
            // it.
            WorkShiftRateSuperManager.BookingRateManager.ClearAllLists();

            if (rates == null)
            {
                // With no source rates the list stays empty, except for a freelance record, which
                // gets a default standard rate named from the global defaults.
                if (CurrentWorkSpace?.Item.WorkType != WorkType.Freelance)
                {
                    return;
                }

                CreateStandardRate(IoC.Resolve<IGlobalSettingManager>().Defaults.StartingBaseRateName);
                return;
            }

            // Sorting on the negated standard flag puts standard rates first, then orders by start
            // date with undated rates earliest. For example, a non-standard rate starting in
            // January, a standard rate starting in March and an undated standard rate come out as
            // undated standard, March standard, January non-standard.
            foreach (IBookingRate bookingRate in rates.OrderBy(obj => !obj.IsStandard).ThenBy(obj => obj.StartDate ?? DateTime.MinValue).ToList())
            {
                // Record id is set to zero and audit details are reset so each rate is handled as
                // a new insert under this record.
                var newBookingRate = bookingRate.Clone<IBookingRate>();
                CommonBusinessObjectHelper.InitialiseAuditInformation(newBookingRate);
                newBookingRate.RecordId = 0;
                newBookingRate.TableId = tableId;

                // Rates for the Job table drop their upper payment.
                if (tableId == DramevioTableId.Job)
                {
                    newBookingRate.UpperPayment = null;
                }

                IWorkspace<IBookingRate> bookingRateWorkspace = WorkShiftRateSuperManager.BookingRateManager.CreateWorkSpaceForInsert(newBookingRate);
                // Profit is expressed in the charge currency.
                bookingRateWorkspace.Item.ProfitCurrency = bookingRateWorkspace.Item.ChargeCurrency;
                bookingRateWorkspace.Item.ProfitCurrencyId = bookingRateWorkspace.Item.ChargeCurrencyId;


                // Profit is the charge minus the payment, each converted to the default currency.
                // For NetMargin nothing is subtracted. For example, a charge of 500 and a payment
                // of 400 in the default currency give 100, while NetMargin with a charge of 100
                // gives 100.
                bookingRateWorkspace.Item.ProfitValue = CurrencyHelper.GetExchangeRateValue(bookingRateWorkspace.Item.Charge, bookingRateWorkspace.Item.ChargeCurrencyId, defaultCurrency) - ((bookingRateWorkspace.Item.ChargeInterval == ChargePaymentInterval.NetMargin) ? 0 : CurrencyHelper.GetExchangeRateValue(bookingRateWorkspace.Item.Payment, bookingRateWorkspace.Item.PaymentCurrencyId, defaultCurrency));
                // Every copied rate is marked as selected before it is committed.
                bookingRateWorkspace.Item.IsSelected = true;

                WorkShiftRateSuperManager.BookingRateManager.CommitNonSave(bookingRateWorkspace);
            }

            // Runs once after every rate has been added, so it works on the full rebuilt list.
            WorkShiftRateSuperManager.BookingRateManager.SynchroniseStandardRateDates(null);
        }

        public void InitialiseShifts(IEnumerable<IWorkShift> shifts, DramevioTableId tableId)
        {
            // Existing shifts are cleared first, so the given shifts replace them.
            WorkShiftRateSuperManager.WorkShiftManager.ClearAllLists();

            // A null list returns with no shifts at all, so no default shift is created in that
            // case.
            if (shifts == null)
            {
                return;
            }

            foreach (IWorkShift shift in shifts)
            {
                // Each shift gets a new audit state, record id zero and the target table so it is
                // inserted under the new record.
                IWorkShift newWorkShift = shift.Clone<IWorkShift>();
                CommonBusinessObjectHelper.InitialiseAuditInformation(newWorkShift);
                newWorkShift.RecordId = 0;
                newWorkShift.TableId = tableId;

                IWorkspace<IWorkShift> workShiftWorkspace = WorkShiftRateSuperManager.WorkShiftManager.CreateWorkSpaceForInsert(newWorkShift);
                WorkShiftRateSuperManager.WorkShiftManager.CommitNonSave(workShiftWorkspace);
            }

            // Adds the default shift only when no shift was copied. For example, an empty but
            // non-null list yields one default shift, while two copied shifts yield none.
            CreateFirstWorkShift(IoC.Resolve<IGlobalSettingManager>().Defaults.MainWorkShiftName);
        }

        /// <summary>
        /// CurrentWorkSpace is dereferenced without a check, so a current workspace must exist. The
        /// same intervals are written to the standard rate and to the record so the two agree.
        /// </summary>
        public virtual void UpdateWorkType()
        {
            ChargePaymentInterval selectedChargeInterval;
            ChargePaymentInterval selectedPaymentInterval;

            // Temporary uses per hour for both charge and payment, and Daily uses the per interval
            // for both. Every other work type gets a MarkupMargin charge with a percentage
            // payment.
            switch (CurrentWorkSpace.Item.WorkType)
            {
                case WorkType.Temporary:
                    {
                        selectedChargeInterval = ChargePaymentInterval.ChargePaymentPerHour;
                        selectedPaymentInterval = ChargePaymentInterval.ChargePaymentPerHour;

                        break;
                    }

                case WorkType.Daily:
                    {
                        selectedChargeInterval = ChargePaymentInterval.ChargePaymentPer;
                        selectedPaymentInterval = ChargePaymentInterval.ChargePaymentPer;

                        break;
                    }

                default:
                    {
                        selectedChargeInterval = ChargePaymentInterval.MarkupMargin;
                        selectedPaymentInterval = ChargePaymentInterval.ChargePaymentPercentage;

                        break;
                    }
            }

            // The standard rate may not exist yet, and the record's intervals are still updated in
            // that case.
            if (StandardPaymentWorkSpace != null)
            {
                StandardPaymentWorkSpace.Item.ChargeInterval = selectedChargeInterval;
                StandardPaymentWorkSpace.Item.PaymentInterval = selectedPaymentInterval;
            }
            CurrentWorkSpace.Item.PaymentInterval = selectedPaymentInterval;
            CurrentWorkSpace.Item.ChargeInterval = selectedChargeInterval;

            // Every work type except Freelance loses all rebate stages, both committed and in
            // workspaces. Freelance records keep theirs.
            if ((CurrentWorkSpace == null || CurrentWorkSpace.Item.WorkType != WorkType.Freelance) && RebateStageManager != null)
            {
                RebateStageManager.ClearAllLists();
                RebateStageManager.ClearWorkspaces();
            }
        }

        public void UpdatePayAndChargeCurrency(ICurrency chargeCurrency, ICurrency paymentCurrency, ICurrency defaultCurrency)
        {
            // A null currency leaves null ids and symbols on the record. The currencies and the
            // default currency are then passed on to the linked manager.
            CurrentWorkSpace.Item.PaymentCurrencyId = paymentCurrency?.Id;
            CurrentWorkSpace.Item.ChargeCurrencyId = chargeCurrency?.Id;
            CurrentWorkSpace.Item.PaymentCurrency = paymentCurrency?.DisplaySymbol;
            CurrentWorkSpace.Item.ChargeCurrency = chargeCurrency?.DisplaySymbol;

            WorkShiftRateSuperManager?.UpdateCurrency(chargeCurrency, paymentCurrency, defaultCurrency);
        }

        /// <summary>
        /// A missing manager counts as success. Rates committed before a failure stay committed,
        /// because this method does not undo them.
        /// </summary>
        protected bool InsertBookingRates(int recordId)
        {
            if (WorkShiftRateSuperManager == null)
            {
                return true;
            }

            WorkShiftRateSuperManager.BookingRateManager.MoveUncommittedItemsToWorkspaces();

            // The new record's id is stamped on the pending rates before the loop, so every commit
            // carries it.
            WorkShiftRateSuperManager.BookingRateManager.ApplyAssignedRecordId("RecordId", recordId);

            try
            {
                // With a NetMargin standard rate, undated standard rates are cancelled instead of
                // committed, and every other rate has its end date cleared. If StandardPayment is
                // null, the exception is caught below and the method returns false.
                var hasTemporaryStandardRate = StandardPayment.ChargeInterval == ChargePaymentInterval.NetMargin;

                // Each commit or cancel is expected to remove the workspace from the manager's
                // list, which is why this loop always reads index 0. If a commit returns false, the
                // method stops and reports failure.
                while (WorkShiftRateSuperManager.BookingRateManager.WorkSpaceCount > 0)
                {
                    var bookingRateWorkSpace = WorkShiftRateSuperManager.BookingRateManager.WorkSpaces[0];
                    // The cache object is fetched again on each pass and may be null, in which
                    // case cache updates are skipped.
                    var cacheObject = RecordCacheService?.CacheObject as IBaseMainNewJobPlacementCacheObject;
                    // The id is captured before the commit so the cache can match the pre-commit
                    // id with the id the item has after committing.
                    var itemId = bookingRateWorkSpace.Item.Id;
                    if (hasTemporaryStandardRate && bookingRateWorkSpace.Item.IsStandard && bookingRateWorkSpace.Item.StartDate == null)
                    {
                        bookingRateWorkSpace.Cancel();
                        continue;
                    }

                    if (hasTemporaryStandardRate)
                    {
                        bookingRateWorkSpace.Item.EndDate = null;
                    }

                    if (bookingRateWorkSpace.Commit())
                    {
                        cacheObject?.UpdateBookingRateAsCompleted(itemId, bookingRateWorkSpace.Item.Id);
                        // The cache is refreshed after every successful commit, so it records
                        // partial progress if a later rate fails.
                        UpdateCache();
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirrors InsertBookingRates for shifts, with no cancel rule. A missing manager counts as
        /// success, and an exception is logged and reported as false.
        /// </summary>
        protected bool InsertWorkShifts(int recordId)
        {
            if (WorkShiftRateSuperManager == null)
            {
                return true;
            }

            WorkShiftRateSuperManager.WorkShiftManager.ApplyAssignedRecordId("RecordId", recordId);
            WorkShiftRateSuperManager.WorkShiftManager.MoveUncommittedItemsToWorkspaces();
            try
            {
                // This loop reads index 0 for the same reason as the booking rate loop, and it has
                // the same stop on a failed commit.
                while (WorkShiftRateSuperManager.WorkShiftManager.WorkSpaceCount > 0)
                {
                    var workShiftWorkSpace = WorkShiftRateSuperManager.WorkShiftManager.WorkSpaces[0];
                    var cacheObject = RecordCacheService?.CacheObject as IBaseMainNewJobPlacementCacheObject;
                    // The pre-commit id is kept so the cache can pair it with the shift's id after
                    // the commit.
                    var itemId = workShiftWorkSpace.Item.Id;
                    if (workShiftWorkSpace.Commit())
                    {
                        cacheObject?.UpdateWorkShiftAsCompleted(itemId, workShiftWorkSpace.Item.Id);
                        UpdateCache();
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shifts are valid exactly when at least one shift exists.
        /// </summary>
        public override bool IsWorkShiftsValid
        {
            get
            {
                return IsInitialShiftValid;
            }
        }

        /// <summary>
        /// False without a manager. With no committed rates, there must be at least one workspace
        /// and all workspaces must be valid. In every case a first standard rate must be found.
        /// </summary>
        public override bool IsBookingRatesValid
        {
            get
            {
                if (WorkShiftRateSuperManager == null)
                {
                    return false;
                }

                IBookingRateManager bookingRateManager = WorkShiftRateSuperManager.BookingRateManager;

                if (bookingRateManager.Count == 0)
                {
                    if (WorkShiftRateSuperManager.BookingRateManager.WorkSpaceCount == 0)
                    {
                        return false;
                    }

                    if (!WorkShiftRateSuperManager.BookingRateManager.IsAllWorkSpacesValid)
                    {
                        return false;
                    }
                }

                if (bookingRateManager.GetFirstStandardRate() == null)
                {
                    return false;
                }

                return true;
            }
        }

        protected override void CompleteWorkspaceData()
        {
            base.CompleteWorkspaceData();
        }

        protected override void CaptureRecordSaveCache()
        {
            // Everything is skipped, including the base capture, when there is no cache service or
            // the save cache object is not the job and placement type.
            if (RecordCacheService == null || !(RecordSaveCacheObject is IBaseMainNewJobPlacementCacheObject cacheObject))
            {
                return;
            }

            // The base record data is captured first, then shift, rate and rebate stage workspaces
            // are added to the same cache object.
            base.CaptureRecordSaveCache();

            if (WorkShiftRateSuperManager.WorkShiftManager.WorkSpaceCount > 0)
            {
                foreach (IWorkspace<IWorkShift> workShift in WorkShiftRateSuperManager.WorkShiftManager.WorkSpaces)
                {
                    cacheObject.AddWorkShift(workShift.Item.Clone<IWorkShift>());
                }
            }

            if (WorkShiftRateSuperManager.BookingRateManager.WorkSpaceCount > 0)
            {
                foreach (IWorkspace<IBookingRate> bookingRate in WorkShiftRateSuperManager.BookingRateManager.WorkSpaces)
                {
                    cacheObject.AddBookingRate(bookingRate.Item.Clone<IBookingRate>());
                }
            }

            // The rebate stage manager may be null, in which case no rebate stages are cached.
            if (RebateStageManager?.WorkSpaceCount > 0)
            {
                foreach (var rebateStage in RebateStageManager.WorkSpaces)
                {
                    cacheObject.AddRebateStage(rebateStage.Item.Clone<IRebateStage>());
                }
            }
        }

        protected override bool PostSaveCommitActions(TBusinessObjectInterface record)
        {
            // The base result is ignored. Rates are then committed before shifts, and shifts are
            // not attempted if any rate fails.
            base.PostSaveCommitActions(record);

            if (!InsertBookingRates(CommittedRecordId))
            {
                return false;
            }

            if (!InsertWorkShifts(CommittedRecordId))
            {
                return false;
            }

            return true;
        }


        protected override void ClearAllItems()
        {
            // The shift, rate and rebate stage lists are cleared before the base clears the rest.
            // Null-conditionals skip any manager that is missing.
            WorkShiftRateSuperManager?.ClearAllList();
            RebateStageManager?.ClearAllLists();

            base.ClearAllItems();
        }
    }
}
