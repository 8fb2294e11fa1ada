/*
 * Collects a new job's data in workspaces (job details, job descriptions, retained fees, work
 * shifts, invoicing address), checks it against the mandatory-field settings, and inserts it with
 * one SuperInsert call. CreateRecord has to run first, because most checks and the save read
 * CurrentWorkSpace and CurrentWorkSpace.Item. SaveRecord fills derived values, stamps the creating
 * user, and passes the base class's assigned collections plus this class's job descriptions and
 * retained fees to the job manager. It then records the new id and clears every list. The
 * PostSaveCommitActions override commits job descriptions and retained fees against the committed
 * id.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Comments.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

#endregion

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Super manager for Jobs. Manages all functions and logic for adding a new job. 
    /// </summary>
    public class JobSuperManager : BaseMainRecordWorkShiftRateSuperManager<IJob, IMandatoryFieldsJob>,
        IJobSuperManager
    {
        /// <summary>
        /// Created on first read of JobDescriptionManager; ClearAllItems and InsertJobDescriptions
        /// use this field directly.
        /// </summary>
        private IJobDescriptionManager _jobDescriptionManager;

        /// <summary>
        /// Filled on first read of JobManager. SuperSave reads the field directly, so JobManager
        /// must have been read earlier on the same instance, as CreateRecord and IsDetailsValid do.
        /// </summary>
        private IJobManager _jobManager;

        public IJobManager JobManager
        {
            // Resolved from the IoC container once and then reused for the life of this instance.
            get { return _jobManager ?? (_jobManager = IoC.Resolve<IJobManager>()); }
        }

        public IJobDescriptionManager JobDescriptionManager
        {
            // Built directly with this manager's UserProxy and DataProxy instead of being resolved
            // from the container.
            get { return _jobDescriptionManager ?? (_jobDescriptionManager = new JobDescriptionManager(UserProxy, DataProxy)); }
        }

        public override bool IsRetainedJob
        {
            // Decides whether retained-fee validation, the RetainedJobFees list and the fee commit
            // after save apply.
            get { return CurrentWorkSpace.Item.JobType == JobType.Retained; }
        }

        public List<ISingleInsertDocumentObject> JobDescriptionDocuments { get; set; }

        public override bool IsValid
        {
            get
            {
                // Every section must pass, and && stops at the first failing one, so later section
                // checks (and their side effects) are skipped.
                return IsDetailsValid && IsJobDescriptionValid && IsAdditionalInputValid && IsKeywordsValid &&
                       IsCustomFieldsValid && IsAssigneesValid && IsRetainedFeesValid && IsSummaryValid;
            }
        }

        public bool IsRetainedFeesValid
        {
            get
            {
                // Non-retained jobs pass regardless of fees. Retained jobs need a fee manager
                // whose workspaces are all valid.
                return !IsRetainedJob || (RetainedJobFeeManager != null && RetainedJobFeeManager.IsAllWorkSpacesValid);
            }
        }

        public override bool IsDetailsValid
        {
            get
            {
                // The job manager's own workspace is checked first, then each field rule in order,
                // and the first failure returns false.
                if (JobManager.SingleWorkspace == null || !JobManager.SingleWorkspace.IsValid)
                {
                    return false;
                }

                if (!IsWorkTypeValid)
                {
                    return false;
                }

                if (!IsJobTitleValid)
                {
                    return false;
                }

                if (!IsCompanyValid)
                {
                    return false;
                }

                if (!IsMainContactValid)
                {
                    return false;
                }

                if (!IsJobFunctionValid)
                {
                    return false;
                }

                if (!IsPaymentValid)
                {
                    return false;
                }

                if (!IsUpperPaymentValid)
                {
                    return false;
                }

                if (!IsChargeValid)
                {
                    return false;
                }

                if (!IsStatusValid)
                {
                    return false;
                }

                if (!IsPrimaryAddressValid)
                {
                    return false;
                }

                if (!IsStartDateValid)
                {
                    return false;
                }

                if (!IsEndDateValid)
                {
                    return false;
                }

                if (!IsProbabilityValid)
                {
                    return false;
                }

                if (!IsReasonValid)
                {
                    return false;
                }

                if (!IsCareerLevelValid)
                {
                    return false;
                }

                if (!IsCustomerReferenceValid)
                {
                    return false;
                }

                return true;
            }
        }

        public bool IsAdditionalInputValid
        {
            get
            {
                // Additional input passes only when invoice contact, invoice address, record
                // source and recruitment process all pass.
                return IsInvoiceContactValid && IsInvoiceAddressValid && IsRecordSourceValid && IsRecruitmentProcessValid;
            }
        }

        public override bool IsStatusValid
        {
            // A status counts as chosen only with a positive list item id; a missing workspace
            // fails.
            get { return CurrentWorkSpace != null && CurrentWorkSpace.Item.StatusListItemId > 0; }
        }

        /// <summary>
        /// Supplies the accounting entity id that SuperSave writes for permanent and retained work
        /// types.
        /// </summary>
        private readonly IAccountingEntity _accountingEntity;
       
        /// <summary>
        /// Set from outside; IsJobDescriptionValid trusts this flag and checks no attachment
        /// itself.
        /// </summary>
        public bool HasJobDescriptionAttachment { get; set; }

        public bool IsJobDescriptionValid
        {
            get
            {
                // With no minimum length and no attachment requirement, the description section
                // always passes.
                if (MandatoryFields.JobDescriptionMinimumLength.GetValueOrDefault() <= 0 &&
                    !MandatoryFields.IsJobDescriptionAttachmentRequired)
                {
                    return true;
                }

                var hasJobDescriptionText = !String.IsNullOrEmpty(JobDescriptionManager.FirstItem?.TextPlain);
                var jobDescriptionLengthIsValid = JobDescriptionManager.FirstItem != null && JobDescriptionManager.FirstItem.TextPlain.IsMinimumLength(MandatoryFields.JobDescriptionMinimumLength);
                var checkEitherAttachmentOrDescriptionIsValid = HasJobDescriptionAttachment || !MandatoryFields.IsJobDescriptionAttachmentRequired;
                // The configured group option is used only when both a minimum length and an
                // attachment are required; otherwise the enum default is taken.
                var option = ((MandatoryFields.IsJobDescriptionAttachmentRequired && MandatoryFields.JobDescriptionMinimumLength > 0)
                    ? MandatoryFields.JobDescriptionGroupOption
                    : default(MandatoryFieldEitherAllOption));
                // When exactly one requirement is configured, the option becomes Both. With
                // minimum 50 and no attachment requirement, the check passes only if the text is
                // non-empty and meets 50. With an attachment required and minimum 0, it passes
                // only if HasJobDescriptionAttachment is true.
                if ((MandatoryFields.IsJobDescriptionAttachmentRequired) != (MandatoryFields.JobDescriptionMinimumLength > 0))
                {
                    option = MandatoryFieldEitherAllOption.Both;
                }

                if (option == MandatoryFieldEitherAllOption.Both)
                {
                    // In this branch, meeting either configured requirement is enough: text of the
                    // minimum length, or a flagged attachment.
                    if (MandatoryFields.JobDescriptionMinimumLength > 0 && hasJobDescriptionText && jobDescriptionLengthIsValid ||
                        MandatoryFields.IsJobDescriptionAttachmentRequired && HasJobDescriptionAttachment &&
                        checkEitherAttachmentOrDescriptionIsValid)
                    {
                        return true;
                    }
                }
                else if (jobDescriptionLengthIsValid && checkEitherAttachmentOrDescriptionIsValid)
                {
                    // Reached when both requirements are configured and the option is not Both.
                    // Here checkEitherAttachmentOrDescriptionIsValid equals
                    // HasJobDescriptionAttachment, so both the text length and the attachment are
                    // needed.
                    return true;
                }

                return false;
            }
        }

        public bool IsCompanyValid
        {
            // A null workspace makes the lifted comparison false, so a missing workspace fails.
            get { return CurrentWorkSpace?.Item.CompanyId > 0; }
        }

        public bool HasUpperPayment
        {
            get
            {
                // True only when the standard payment workspace and its item exist and an upper
                // payment is set.
                var bookingRateWorkSpace = StandardPaymentWorkSpace;

                if (bookingRateWorkSpace == null)
                {
                    return false;
                }

                var currentItem = bookingRateWorkSpace.Item;

                if (currentItem == null)
                {
                    return false;
                }

                return currentItem.UpperPayment != null;
            }

        }

        public bool IsInvoiceAddressValid
        {
            get
            {
                // Applies only when the setting requires an invoice address; otherwise it always
                // passes.
                if (MandatoryFields.IsInvoiceAddressRequired)
                {
                    var currentWorkSpace = CurrentWorkSpace;

                    if (currentWorkSpace == null)
                    {
                        return false;
                    }

                    return (currentWorkSpace.Item.InvoiceCompanyAddressId > 0);
                }

                return true;
            }
        }

        public bool IsRecruitmentProcessValid
        {
            get
            {
                // The recruitment process text must meet the configured minimum length; a missing
                // workspace fails.
                return (CurrentWorkSpace != null &&
                        CurrentWorkSpace.Item.RecruitmentProcess.IsMinimumLength(MandatoryFields.RecruitmentProcessMinimumLength));
            }

        }

        public bool IsUpperPaymentValid
        {
            get
            {
                if (StandardPaymentWorkSpace == null)
                {
                    return true;
                }

                // Reading this property changes data: an upper payment equal to the payment is
                // cleared. With payment 500, an upper of 500 is set to null and passes, 600
                // passes, and 400 fails.
                if (StandardPaymentWorkSpace.Item.UpperPayment == StandardPaymentWorkSpace.Item.Payment)
                {
                    StandardPaymentWorkSpace.Item.UpperPayment = null;
                }

                if (StandardPaymentWorkSpace.Item.UpperPayment != null)
                {
                    return (StandardPaymentWorkSpace.Item.UpperPayment > StandardPaymentWorkSpace.Item.Payment);
                }

                return true;
            }
        }

        public bool IsCustomerReferenceValid
        {
            get
            {
                // The customer reference must meet the configured minimum length; a missing
                // workspace fails.
                return (CurrentWorkSpace != null &&
                        CurrentWorkSpace.Item.CustomerReference.IsMinimumLength(MandatoryFields.ReferenceMinimumLength));
            }
        }

        public bool IsProbabilityValid
        {
            get
            {
                // When the fill chance is mandatory, the probability must be above zero.
                if (MandatoryFields.IsFillChanceRequired)
                {
                    var currentWorkSpace = CurrentWorkSpace;

                    if (currentWorkSpace == null)
                    {
                        return false;
                    }

                    return (currentWorkSpace.Item.Probability > 0);
                }

                return true;
            }
        }

        /// <summary>
        /// Registers the record against the Jobs table id in the base class and keeps the
        /// accounting entity for SuperSave.
        /// </summary>
        public JobSuperManager(IMainNewRecordCacheService cacheService, IMandatoryFieldsJob mandatoryFields, IWorkShiftRateSuperManager workShiftRateSuperManager, IKeywordRecordLinkManager keywordRecordLinkManager, IUserFieldValueManager userFieldValueManager, IRecordSourceManager recordSourceManager, ICommentSuperManager commentSuperManager, IDocumentSuperManager documentSuperManager, IRecordGroupLinkManager recordGroupLinkManager, IRecordOwnerManager recordOwnerManager, IRebateStageManager rebateStageManager, IBinaryDataHelper binaryDataHelper, IAccountingEntity accountingEntity, int? usersCurrencyId, IUserProxy userProxy = null, IDataProxy dataProxy = null)
            : base(cacheService, DramevioTableId.Jobs, userProxy, dataProxy, mandatoryFields, workShiftRateSuperManager, keywordRecordLinkManager, userFieldValueManager, recordSourceManager, commentSuperManager, documentSuperManager, recordGroupLinkManager, binaryDataHelper, recordOwnerManager, rebateStageManager, usersCurrencyId)
        {
            _accountingEntity = accountingEntity;
        }

        /// <summary>
        /// Create a new job and workspaces
        /// </summary>
        /// <param name="overwriteExisting"></param>
        /// <param name="businessObject"></param>
        public override void CreateRecord(bool overwriteExisting, IJob businessObject = null)
        {
            // Overwriting discards all job workspaces. Without it, an existing CurrentWorkSpace is
            // kept and businessObject is ignored.
            if (overwriteExisting)
            {
                JobManager.ClearWorkspaces();
                CurrentWorkSpace = null;
            }

            if (CurrentWorkSpace == null)
            {
                CurrentWorkSpace = JobManager.CreateWorkSpaceForInsert(businessObject);
            }
        }

        public bool CreateDefaultPermanentWorkShift(TimeSpan startTime, TimeSpan endTime)
        {
            // Builds a Monday-to-Friday shift with the given times. It is committed to the shift
            // manager without a database save, and its result reports that commit.
            var workSpace = WorkShiftRateSuperManager.WorkShiftManager.CreateWorkSpaceForInsert(null);

            workSpace.Item.TableId = DramevioTableId.Jobs;
            workSpace.Item.StartTime = startTime;
            workSpace.Item.EndTime = endTime;
            workSpace.Item.IsMonday = true;
            workSpace.Item.IsTuesday = true;
            workSpace.Item.IsWednesday = true;
            workSpace.Item.IsThursday = true;
            workSpace.Item.IsFriday = true;
            workSpace.Item.IsSaturday = false;
            workSpace.Item.IsSunday = false;
            return WorkShiftRateSuperManager.WorkShiftManager.CommitNonSave(workSpace);
        }

        /// <summary>
        /// Save new job using super method.
        /// </summary>
        /// <returns></returns>
        public bool SaveRecord()
        {
            return SuperSave();
        }

        private bool SuperSave()
        {
            // Runs first so the invoicing address link exists before AssignedAddressLinks is read
            // for the insert.
            CompleteWorkspaceData();

            // The creator is always the user behind UserProxy, whatever businessObject held.
            CurrentWorkSpace.Item.CreatedUserId = UserProxy.User.Id;
            CurrentWorkSpace.Item.CreatedUserFirstName = UserProxy.User.FirstName;
            CurrentWorkSpace.Item.CreatedUserLastName = UserProxy.User.LastName;
            if (IsEnabledForTimesheetsAndExpenses)
            {
                // Permanent and retained work uses the injected entity's id, or null when none was
                // given. Other work types take the first entity returned by
                // IAccountingEntityManager.Select(), or null when it returns none.
                CurrentWorkSpace.Item.AccountingEntityId = (CurrentWorkSpace.Item.WorkType == WorkType.Permanent || CurrentWorkSpace.Item.WorkType == WorkType.Retained)
                    ? _accountingEntity?.Id
                    : IoC.Resolve<IAccountingEntityManager>().Select().FirstOrDefault()?.Id;
            }

            // Reading AssignedJobDescriptions and RetainedJobFees moves uncommitted items into
            // workspaces, so both include unsaved entries.
            CommittedRecordId = _jobManager.SuperInsert(CurrentWorkSpace.Item,
                                                        RecordGroupIdList,
                                                        AssignedKeywordRecordLinks,
                                                        AssignedCustomFieldValues,
                                                        AssignedAddressLinks,
                                                        AssignedRecordSources,
                                                        AssignedRecordOwners,
                                                        null,
                                                        AssignedBookingRate,
                                                        AssignedWorkShifts,
                                                        AssignedJobDescriptions,
                                                        null,
                                                        null,
                                                        AssignedRebateStages,
                                                        RetainedJobFees);

            // The returned id is written back so SetLastCommittedItem stores the saved record with
            // its id.
            CurrentWorkSpace.Item.Id = CommittedRecordId;

            JobManager.SetLastCommittedItem(CurrentWorkSpace.Item);

            // Retained fees, job descriptions and base lists are cleared before returning, whether
            // or not the insert produced an id.
            ClearAllItems();

            // Success means the insert returned a positive id.
            return CommittedRecordId > 0;
        }

        public void RemoveUpperPayment()
        {
            if (StandardPaymentWorkSpace == null) return;

            StandardPaymentWorkSpace.Item.UpperPayment = null;
        }

        public void AssignRetainedJobFees(List<IRetainedJobFee> retainedJobFees)
        {
            // Replaces any existing fees, so a null list leaves the job with no fees.
            RetainedJobFeeManager.ClearAllLists();

            if (retainedJobFees == null)
            {
                return;
            }

            foreach (var retainedJobFee in retainedJobFees)
            {
                // Each fee gets a fresh insert workspace. Only stage, value, value type and notes
                // are copied, not the source Id.
                var retainedJobFeeWorkspace = RetainedJobFeeManager.CreateWorkSpaceForInsert(null);
                retainedJobFeeWorkspace.Item.StageListItemId = retainedJobFee.StageListItemId;
                retainedJobFeeWorkspace.Item.StageListItemName = retainedJobFee.StageListItemName;
                retainedJobFeeWorkspace.Item.Value = retainedJobFee.Value;
                retainedJobFeeWorkspace.Item.ValueType = retainedJobFee.ValueType;
                retainedJobFeeWorkspace.Item.Notes = retainedJobFee.Notes;
            }

            // Saved inside the manager only, not to the database; CommitNewJobItems writes them
            // after the job exists.
            RetainedJobFeeManager.SaveAllItems(isCommittingToDatabase: false);
        }

        protected override bool PostSaveCommitActions(IJob record)
        {
            // Base actions run first; the job-specific commits below decide the returned result.
            base.PostSaveCommitActions(record);

            // Descriptions are committed under the new job id, and a failure stops before any
            // retained fees are committed.
            if (InsertJobDescriptions(CommittedRecordId) == false)
            {
                return false;
            }

            if (IsRetainedJob)
            {
                // Fees are committed only for retained jobs that have at least one item or
                // workspace, using the saved record's Id.
                if (RetainedJobFeeManager.Count > 0 || RetainedJobFeeManager.WorkSpaceCount > 0)
                {
                    if (!RetainedJobFeeManager.CommitNewJobItems(record.Id)) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fill some values needed for saving using super manager.
        /// </summary>
        protected override void CompleteWorkspaceData()
        {
            base.CompleteWorkspaceData();

            // A chosen invoice address becomes an invoicing address link workspace on the current
            // table, added after the base class has filled its data.
            if (CurrentWorkSpace.Item.InvoiceCompanyAddressId.GetValueOrDefault() > 0)
            {
                var invoicingAddressWorkspace = AddressSuperManager.AddressLinkManager.CreateWorkSpaceForInsert(null);
                invoicingAddressWorkspace.Item.IsInvoicing = true;
                invoicingAddressWorkspace.Item.AddressId = CurrentWorkSpace.Item.InvoiceCompanyAddressId.Value;
                invoicingAddressWorkspace.Item.TableId = CurrentDramevioTableId;
            }
        }

        protected override void CaptureRecordSaveCache()
        {
            // Cache capture is skipped unless a cache service exists and the save cache object is
            // a job cache object.
            if (RecordCacheService == null || RecordSaveCacheObject == null ||
                !(RecordSaveCacheObject is IMainNewJobCacheObject))
            {
                return;
            }

            base.CaptureRecordSaveCache();

            // After the base capture, the job-specific cache hook runs.
            UpdateCache();
        }

        /// <summary>
        /// Job specific cache update
        /// </summary>
        protected override void UpdateCache()
        {
        }

        #region Private Methods

        /// <summary>
        /// Clear all jobs while navigating away from this module.
        /// </summary>
        protected override void ClearAllItems()
        {
            // Null-conditional calls cover managers that were never created, since both are set up
            // on demand.
            RetainedJobFeeManager?.ClearAllLists();

            _jobDescriptionManager?.ClearAllLists();

            base.ClearAllItems();
        }

        private IEnumerable<IJobDescription> AssignedJobDescriptions
        {
            get
            {
                // Uncommitted items are moved first so they take part in the insert. The result is
                // null rather than an empty list when there are no workspaces.
                JobDescriptionManager?.MoveUncommittedItemsToWorkspaces();
                return (JobDescriptionManager?.WorkSpaces?.Count ?? 0) != 0 ? JobDescriptionManager.WorkSpaces.Select(obj => obj.Item).ToList() : null;
            }
        }

        private IEnumerable<IRetainedJobFee> RetainedJobFees
        {
            get
            {
                RetainedJobFeeManager?.MoveUncommittedItemsToWorkspaces();

                // Null for non-retained jobs or when the fee manager has no workspaces.
                return IsRetainedJob && RetainedJobFeeManager != null && RetainedJobFeeManager.WorkSpaceCount > 0 ? RetainedJobFeeManager.WorkSpaces.Select(obj => obj.Item).ToList() : null;
            }
        }

        /// <summary>
        /// Drops blank descriptions, stamps the remaining ones with the job id, and commits them
        /// one by one. It returns false on the first failed commit or on any exception.
        /// </summary>
        private bool InsertJobDescriptions(int recordId)
        {
            //Clear any empty descriptions before committing
            for (var i = _jobDescriptionManager.WorkSpaceCount - 1; i >= 0; i--)
            {
                // Both loops run backwards so that removing an entry does not skip the next one.
                // Workspaces are removed only when the text is null or empty, but items are also
                // removed when the text is whitespace only.
                if (String.IsNullOrEmpty(_jobDescriptionManager.WorkSpaces[i].Item.TextPlain))
                {
                    _jobDescriptionManager.WorkSpaces.RemoveAt(i);
                }
            }

            for (var i = _jobDescriptionManager.Count - 1; i >= 0; i--)
            {
                var jobDescription = _jobDescriptionManager.Items[i];

                if (String.IsNullOrWhiteSpace(jobDescription.TextPlain))
                {
                    _jobDescriptionManager.RemoveItem(jobDescription);
                }
            }

            // With nothing left to commit, the step counts as successful.
            if (_jobDescriptionManager == null || _jobDescriptionManager.WorkSpaceCount == 0 && _jobDescriptionManager.Count == 0)
            {
                return true;
            }

            _jobDescriptionManager?.MoveUncommittedItemsToWorkspaces();

            // Each workspace is stamped with the saved job's id under the JobId key before it is
            // committed.
            _jobDescriptionManager.ApplyAssignedRecordId("JobId", recordId, true);

            try
            {
                // The loop always takes the first workspace and ends only when the count reaches
                // zero, so it depends on each successful commit removing that workspace from the
                // list.
                while (_jobDescriptionManager.WorkSpaceCount > 0)
                {
                    var workspace = _jobDescriptionManager.WorkSpaces[0];

                    var cacheObject = RecordCacheService?.CacheObject as IMainNewJobCacheObject;

                    // The pre-commit id is kept so the cache can map it to the id assigned by the
                    // commit.
                    var tempId = workspace.Item.Id;

                    if (workspace.Commit(true))
                    {
                        cacheObject?.UpdateJobDescriptionsAsCompleted(tempId, workspace.Item.Id);

                        UpdateCache();
                    }
                    else
                    {
                        // The first failed commit ends the step, and any remaining workspaces stay
                        // uncommitted.
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as a failed step instead of propagating.
                Log.Exception(ex);

                return false;
            }

            return true;
        }

        #endregion
    }
}
