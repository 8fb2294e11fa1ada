/*
 * Evaluates compliance items against a person's custom field values, attached documents and
 * references, and produces one ComplianceItemStatus per item. GetComplianceStatusItems is the
 * entry point: it sends user field items to SetCustomFieldComplianceStatus and reference items to
 * SetReferenceStatus, and leaves other types with their initial status. AssignAndTrimGroups then
 * links children to Any/All groups, evaluates the groups and drops empty ones. The
 * IsJobItemsCompliant overloads build these statuses and report the first job-parented one, and
 * IsPlacementCompliant first loads placement data through IComplianceManager. The class has no
 * fields, and several date rules depend on DateTime.Today.
 */
using System;
using Ixledor.Common.BusinessObjects;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.References.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Compliance.Helpers
{
    public static class ComplianceHelper
    {
        /// <summary>
        ///     Checks if an entity is compliant
        /// </summary>
        /// <param name="targetTableId"></param>
        /// <param name="workType"></param>
        /// <param name="isFixedTerm"></param>
        /// <param name="items"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="customFieldValues"></param>
        /// <param name="customFieldAttachments"></param>
        /// <param name="references"></param>
        /// <returns></returns>
        public static List<ComplianceItemStatus> GetComplianceStatusItems(DramevioTableId targetTableId, WorkType workType, bool isFixedTerm,
                                                                          List<IComplianceItem> items, DateTime startDate, DateTime? endDate, List<IUserFieldValue> customFieldValues,
                                                                          List<IDocument> customFieldAttachments, List<IReference> references)
        {
            // The result keeps input order and holds one status per item, except empty Any/All
            // groups that AssignAndTrimGroups removes. A null item list returns an empty list and
            // skips grouping.
            var statuses = new List<ComplianceItemStatus>();
            if (items == null)
                return statuses;

            // go through items

            foreach (var item in items)
            {
                // Each status is added before any check, so items of types not evaluated here
                // still appear with ComplianceItemStatus defaults, as do user field items with no
                // matching value.
                var itemStatus = new ComplianceItemStatus
                                 {
                                     ComplianceItem = item
                                 };
                statuses.Add(itemStatus);
                // Ignored items are marked assigned and valid, with no attachment missing. Their
                // Status is left as the default.
                if (item.IsIgnored)
                {
                    itemStatus.AttachmentMissing = false;
                    itemStatus.IsAssigned = true;
                    itemStatus.IsAssignedValueValid = true;
                    continue;
                }

                // check type of status for this item

                switch (item.ComplianceItemType)
                {
                    case ComplianceRequiredOption.UserField:
                        {
                            // With no custom field values at all, the item keeps its defaults.
                            // Continue and break act the same here, because nothing follows the
                            // switch.
                            if (customFieldValues == null)
                                continue;

                            // if so, get valid values and see if any apply to this item


                            // if valid custom field exists, set up data


                            foreach (var cfValue in customFieldValues)
                            {
                                // Only the first value for the item's user field is used; later
                                // values for the same field are not examined.
                                if (cfValue.UserFieldId == item.UserFieldId)
                                {
                                    itemStatus.CustomFieldValueId = cfValue.Id;
                                    SetCustomFieldComplianceStatus(startDate, endDate, targetTableId, workType, isFixedTerm, cfValue, customFieldAttachments, itemStatus);

                                    break;
                                }
                            }

                            break;
                        }
                    case ComplianceRequiredOption.Reference:
                        {
                            SetReferenceStatus(targetTableId, startDate, references, itemStatus);
                            break;
                        }
                    // Any, All, Date and recruitment-stage items are not evaluated here. Any and
                    // All groups get their result later in AssignAndTrimGroups.
                    default:
                        {
                            continue;
                        }
                }
            }

            // This runs after every item has been evaluated, so each group sees the final statuses
            // of its children.
            AssignAndTrimGroups(statuses);

            return statuses;
        }

        /// <summary>
        ///     Used by entities to check compliance of the job that has generated their compliance
        /// </summary>
        /// <param name="items"></param>
        /// <param name="parentItemId"></param>
        /// <returns></returns>
        public static bool IsJobItemsCompliant(List<ComplianceItemStatus> items, int parentItemId)
        {
            // Returns the status of the first job-parented item and ignores any later job items.
            // With no job item, the result is true only for an empty list. Example: [reference
            // item, Compliant job item] gives true, and [reference item alone] gives false.
            foreach (var item in items)
            {
                if (item.ComplianceItem.ParentTableId == DramevioTableId.Jobs)
                    return item.GetStatus() == ComplianceStatus.Compliant;
            }

            return items.Count == 0;
        }

        /// <summary>
        ///     Used by entities to check compliance of the job that has generated their compliance
        /// </summary>
        /// <param name="targetTableId"></param>
        /// <param name="workType"></param>
        /// <param name="isFixedTerm"></param>
        /// <param name="complianceData"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static bool IsJobItemsCompliant(DramevioTableId targetTableId, WorkType workType,
                                               bool isFixedTerm, IComplianceData complianceData, DateTime startDate, DateTime? endDate)
        {
            // Statuses are built before the job item is looked up, so every item is evaluated even
            // when the lookup below throws.
            var items = GetComplianceStatusItems(targetTableId, workType, isFixedTerm, complianceData.ComplianceItems, startDate,
                                                 endDate,
                                                 complianceData.CustomFieldValues,
                                                 complianceData.CustomFieldDocuments, complianceData.References);

            int? jobComplianceItemId = complianceData.ComplianceItems?.FirstOrDefault(obj => obj.ParentTableId == DramevioTableId.Jobs)?.Id;

            // Throws when ComplianceItems is null or when none of its items has Jobs as its parent
            // table.
            if (jobComplianceItemId == null)
                throw new Exception("ComplianceHelper.IsJobItemsCompliant() need a job compliance item");

            return IsJobItemsCompliant(items, jobComplianceItemId.Value);
        }

        public static bool IsPlacementCompliant(int placementId, int? globalComplianceItemTemplateId, DateTime startDate, DateTime? endDate, WorkType workType, bool isFixedTerm)
        {
            var complianceData = GetComplianceDataForPlacement(placementId, globalComplianceItemTemplateId);

            // A null or empty item list counts as compliant. Otherwise the job overload runs, and
            // it throws if no item belongs to a job.
            if (!(complianceData.ComplianceItems?.Count > 0))
                return true;

            return IsJobItemsCompliant(DramevioTableId.Placements, workType, isFixedTerm, complianceData, startDate, endDate);
        }

        public static IComplianceData GetComplianceDataForPlacement(int placementId, int? globalComplianceItemTemplateId)
        {
            // The manager is resolved from the IoC container on every call, so the container must
            // be configured before this helper is used.
            var manager = IoC.Resolve<IComplianceManager>();
            return manager.SelectPlacementComplianceData(placementId, globalComplianceItemTemplateId);
        }

        public static int GetComplianceItemOrderNumber(ComplianceRequiredOption itemType)
        {
            // Returns a rank for each item type: group and date items 1, user fields 2, references
            // 3, recruitment-stage types 4, and 0 for any type not listed.
            switch (itemType)
            {
                case ComplianceRequiredOption.Any:
                case ComplianceRequiredOption.All:
                case ComplianceRequiredOption.Date:
                    return 1;
                case ComplianceRequiredOption.UserField:
                    return 2;
                case ComplianceRequiredOption.Reference:
                    return 3;
                case ComplianceRequiredOption.Interview:
                case ComplianceRequiredOption.Selection:
                case ComplianceRequiredOption.Shortlist:
                case ComplianceRequiredOption.Proposal:
                case ComplianceRequiredOption.PhoneScreen:
                case ComplianceRequiredOption.CandidateSelectionList:
                case ComplianceRequiredOption.CandidateAssessment:
                case ComplianceRequiredOption.CandidateScreen:
                    return 4;
                default:
                    return 0;
            }
        }

        private static void SetReferenceStatus(DramevioTableId targetTableId, DateTime startDate, List<IReference> references, ComplianceItemStatus status)
        {
            DateTime earliestReferenceDate;

            // Picks the anchor date. It is the item's ReferenceTargetDate if set. Otherwise it is
            // today for a placement whose start has passed or for any future start, and the given
            // start date in the remaining cases. So a placement starting in the past moves to
            // today, while a non-placement target starting in the past keeps its start.
            if (status.ComplianceItem.ReferenceTargetDate != null)
                startDate = status.ComplianceItem.ReferenceTargetDate.Value;
            else if (((targetTableId == DramevioTableId.Placements && startDate < DateTime.Today)) || startDate > DateTime.Today)
            {
                startDate = DateTime.Today;
            }

            // Sets the latest allowed end for the newest reference in continuous mode: the anchor
            // minus the allowed gap, and minus one more day when no target date is set. Example: a
            // 30-day gap, no target date and an anchor of today give today minus 31 days.
            earliestReferenceDate = startDate
                                                  .AddDays(-(status.ComplianceItem.MinimumReferenceGapDays +
                                                             (status.ComplianceItem.ReferenceTargetDate == null ? 1 : 0)));

            bool isMinimumNumber = status.ComplianceItem.ReferenceOption == ComplianceReferenceOption.MinimumNumber;
            bool isContinuousPeriod = status.ComplianceItem.ReferenceOption == ComplianceReferenceOption.ContinuousPeriod;
            if (isContinuousPeriod)
            {
                // This is the date that continuous coverage must reach back to. Example: 12
                // required months give the anchor minus 12 months.
                status.EarliestRequiredReferenceDate =
                    startDate.AddMonths(-status.ComplianceItem.ContinuousReferenceMonths);
            }

            // Every early return below leaves the item NonCompliant; only the compliant branches
            // change it.
            status.Status = ComplianceStatus.NonCompliant;

            if (references == null ||
                references.Count == 0)
                return;

            //Order by End Date descending
            List<IReference> orderedReferences = references
                                                 .Where(obj => (isMinimumNumber || (obj.EndDate != null && obj.StartDate != null)) && obj.ReceivedDate != null)
                                                 .OrderByDescending(obj => obj.EndDate).ToList();

            // The filter above keeps only received references. Outside MinimumNumber mode it also
            // requires both a start and an end date, and it orders newest end date first, so index
            // 0 is the most recent. If nothing passes, the item stays unassigned as well as
            // non-compliant.
            if (orderedReferences.Count == 0)
                return;

            // From here on the item counts as assigned, even if it ends non-compliant.
            status.IsAssigned = true;

            // see if we meed the minimum
            if (isMinimumNumber &&
                references.Count < status.ComplianceItem.MinimumNumberOfItems)
                return;

            //Get the latest endDate. 
            //If the end date is before the "earliestDate" return.
            if (isContinuousPeriod)
            {
                // In continuous mode the newest reference must end no earlier than
                // earliestReferenceDate, or coverage is already broken at the recent end.
                if (orderedReferences[0].EndDate < earliestReferenceDate)
                    return;
            }

            //Also check if the minimum numers
            if (isMinimumNumber && status.ComplianceItem.MinimumNumberOfItems == 1)
            {
                // A minimum of one is met by any received reference, so no date walk is needed.
                status.Status = ComplianceStatus.Compliant;
                status.IsAssignedValueValid = true;
                return;
            }

            // otherwise go through reference validating dates
            for (int i = 0; i < orderedReferences.Count; i++)
            {
                IReference reference = orderedReferences[i];

                // Each older reference must end close enough to the start of the next newer one.
                // For the newest reference, earliestReferenceDate is the limit.
                DateTime? nextEarliestReferenceDate = (i > 0 ? orderedReferences[i - 1].StartDate : earliestReferenceDate);

                // if this reference has no end date use its start date as possible next "earliest" date for the next iteration, 
                // or use the existing earliest date (for current reference)
                DateTime? earliest = reference.EndDate ?? nextEarliestReferenceDate;

                // if no earliest date found, break (can only be if reference has no dates - we have checked otherwise above)

                if (isContinuousPeriod && earliest == null)
                    break;

                if (isContinuousPeriod)
                {
                    // if there should be no gap, check that this reference is not too old
                    var referenceValiditydate = earliest.Value.AddDays(status.ComplianceItem.MinimumReferenceGapDays + 1);
                    // The reference's end plus the allowed gap plus one day must reach the limit.
                    // Example with a 30-day gap: a reference ending 40 days before the newer one
                    // starts gives a validity date 9 days short, so it fails, and
                    // EarliestReferenceDate records that start. One ending 20 days before passes.
                    if (nextEarliestReferenceDate != null && referenceValiditydate < nextEarliestReferenceDate)
                    {
                        status.Status = ComplianceStatus.NonCompliant;
                        status.EarliestReferenceDate = nextEarliestReferenceDate;
                        return;
                    }
                }

                // Reference options not listed here leave the item assigned but NonCompliant after
                // the loop.
                switch (status.ComplianceItem.ReferenceOption)
                {
                    // Continuous mode succeeds once a reference in an unbroken chain starts on or
                    // before EarliestRequiredReferenceDate; otherwise the loop moves to the next
                    // older reference. Example: with 12 months required, references covering the
                    // last 8 months and then 8 to 14 months ago pass on the second one.
                    case ComplianceReferenceOption.ContinuousPeriod:
                        // if gap between reference start and last relevent date is less than allowed gap time available, 
                        // or end date is too old, reference is compliant

                        if (reference.StartDate <= status.EarliestRequiredReferenceDate)
                            goto case ComplianceReferenceOption.MostRecent;

                        break;
                    // MostRecent is met by the newest reference that passed the filter, and its
                    // dates are not compared with any limit.
                    case ComplianceReferenceOption.MostRecent:
                        status.Status = ComplianceStatus.Compliant;
                        status.IsAssignedValueValid = true;
                        return;
                    // The index i is zero-based, so the reference at index MinimumNumberOfItems -
                    // 1 completes the count. With a minimum of 3, compliance is set at i = 2.
                    case ComplianceReferenceOption.MinimumNumber:
                        {
                            // go through to next reference as long as we haven't got to the minimum number (-1 as i is 0-based)
                            // if we have got to the minimum number, and the reference is valid, mark it ok


                            if (i + 1 >= status.ComplianceItem.MinimumNumberOfItems)
                            {
                                status.Status = ComplianceStatus.Compliant;
                                status.IsAssignedValueValid = true;
                                return;
                            }

                            break;
                        }
                }
            }
        }

        private static void SetCustomFieldComplianceStatus(DateTime startDate, DateTime? endDate, DramevioTableId targetTableId, WorkType workType,
                                                           bool isFixedTerm,
                                                           IUserFieldValue customFieldValue, List<IDocument> customFieldAttachments, ComplianceItemStatus status)
        {
            // An attachment counts only if its RecordId equals this value's Id. A null attachment
            // list counts as missing when an attachment is required.
            status.AttachmentMissing = status.ComplianceItem.RequiresAttachment && (customFieldAttachments == null || !customFieldAttachments.Any(attachment => attachment.RecordId == customFieldValue.Id));
            status.IsUnverified = status.ComplianceItem.RequiresVerification && customFieldValue.VerificationStatus != ComplianceVerificationStatus.Verified;

            // A permanent or fixed-term placement is judged from its real start date even if that
            // date has passed. Other targets are judged from today onward.
            bool isPermanentOrFixedTerm = targetTableId == DramevioTableId.Placements && (workType == WorkType.Permanent || isFixedTerm);

            switch (customFieldValue.DataType)
            {
                // With no configured compliant value, any stored boolean is accepted; otherwise
                // the value must equal ValidBoolCompliantValue.
                case DramevioDataType.Boolean:
                    {
                        // assume value needs to be true if no specific value
                        status.IsAssignedValueValid = !status.ComplianceItem.HasBoolCompliantValidValue ||
                                                      (
                                                          customFieldValue.BoolValue == status.ComplianceItem.ValidBoolCompliantValue);

                        status.Status = status.IsAssignedValueValid && !status.AttachmentMissing && !status.IsUnverified ? ComplianceStatus.Compliant : ComplianceStatus.NonCompliant;
                        break;
                    }
                case DramevioDataType.DateRange:
                    {
                        // A value with no end date never expires.
                        status.ExpiryDate = customFieldValue.EndDateValue ?? DateTime.MaxValue;

                        DateTime fromDate;
                        DateTime toDate;
                        // A past start moves to today, unless the target is a permanent or
                        // fixed-term placement.
                        if (startDate < DateTime.Today && !isPermanentOrFixedTerm)
                            fromDate = DateTime.Today;
                        else
                            fromDate = startDate;

                        toDate = endDate ?? DateTime.MaxValue;
                        // An end date already in the past makes the item compliant at once and
                        // skips the attachment and verification checks. A null end date does not
                        // count as past, and toDate then stays open-ended.
                        if (endDate < DateTime.Today)
                        {
                            status.IsAssignedValueValid = true;
                            status.Status = ComplianceStatus.Compliant;

                            break;
                        }
                        //if coverOptions is set to "days from start date"
                        //then calculate the toDate of the date range;
                        if (status.ComplianceItem.CoverOption == ComplianceItemCoverOption.DaysFromStart)
                        {
                            // Example: RequiredDaysRemaining of 30 with fromDate D gives toDate D
                            // + 29, cut back to the end date if that comes first. A null setting
                            // covers fromDate alone.
                            toDate = fromDate.AddDays((status.ComplianceItem.RequiredDaysRemaining ?? 1) - 1);

                            if (toDate > endDate)
                                toDate = endDate.Value;
                        }

                        // The value is valid only if it starts on or before fromDate and expires
                        // on or after toDate; a null DateValue fails. With no end date and no
                        // DaysFromStart, toDate is DateTime.MaxValue, so only a value with no end
                        // date passes.
                        status.IsAssignedValueValid = customFieldValue.DateValue <= fromDate && status.ExpiryDate >= toDate;
                        // WillExpire compares the expiry with the target's end date, or with
                        // toDate when there is no end date.
                        status.WillExpire = status.ExpiryDate < (endDate ?? toDate);

                        // CoverOption None accepts any dates, but ExpiryDate and WillExpire keep
                        // their computed values.
                        if (status.ComplianceItem.CoverOption == ComplianceItemCoverOption.None)
                        {
                            status.IsAssignedValueValid = true;
                        }

                        status.Status = status.IsAssignedValueValid && !status.AttachmentMissing && !status.IsUnverified ? ComplianceStatus.Compliant : ComplianceStatus.NonCompliant;
                        break;
                    }
                default:
                    {
                        // Other data types need no value check, so only the attachment and
                        // verification checks decide the status.
                        status.IsAssignedValueValid = true;
                        status.Status = (status.AttachmentMissing || status.IsUnverified) ? ComplianceStatus.NonCompliant : ComplianceStatus.Compliant;
                        break;
                    }
            }
        }

        /// <summary>
        /// The None option marks the value valid without looking at its dates. Options not listed
        /// return false and change nothing.
        /// </summary>
        private static bool SetPlacementDateRangeStatus(ComplianceItemStatus status, DateTime startDate, DateTime? endDate, bool isPermanentOrFixedTerm, IUserFieldValue customFieldValue)
        {
            switch (status.ComplianceItem.CoverOption)
            {
                    case ComplianceItemCoverOption.PlacementInEntirety:
                    SetPlacementDateRangeEntirePlacementStatus(status, startDate, endDate, isPermanentOrFixedTerm, customFieldValue);
                    return true;//Checking this case already satisfies the custom field Logic
                    case ComplianceItemCoverOption.DaysFromStart:
                    SetPlacementDateRangeDaysFromStartStatus(status, startDate, endDate, isPermanentOrFixedTerm, customFieldValue);
                    return false;// Continue checks using the custom field logic
                    case ComplianceItemCoverOption.None:
                    status.IsAssignedValueValid = true;
                    return true;
                    default:
                    return false;

            }
        }
        /// <summary>
        /// This only ever sets the value valid, never invalid. It does so only for a permanent or
        /// fixed-term placement whose start date falls inside the value's date range.
        /// </summary>
        private static void SetPlacementDateRangeEntirePlacementStatus(ComplianceItemStatus status, DateTime startDate, DateTime? endDate, bool isPermanentOrFixedTerm,
                                                           IUserFieldValue customFieldValue)
        {
            if (isPermanentOrFixedTerm)
                if (customFieldValue.DateValue <= startDate && customFieldValue.EndDateValue >= startDate)
                {
                    status.IsAssignedValueValid = true;
                }
        }
        private static void SetPlacementDateRangeDaysFromStartStatus(ComplianceItemStatus status, DateTime startDate, DateTime? endDate, bool isPermanentOrFixedTerm,
                                                            IUserFieldValue customFieldValue)
        {
        }
        private static bool SetJobDateRangeStatus(ComplianceItemStatus status, DateTime startDate, DateTime? endDate, bool isPermanentOrFixedTerm, IUserFieldValue customFieldValue)
        {
        return false;
        }

        /// <summary>
        ///     For grouped compliance items, assigns child items to their compliance parents,
        ///     removes any child items with no parent to an array of extra group items
        /// </summary>
        /// <param name="items"></param>
        private static void AssignAndTrimGroups(List<ComplianceItemStatus> items)
        {
            // The list is created only when an empty group is found.
            List<ComplianceItemStatus> orphanItems = null; // items that have no parents
            var parentItemStatuses = new List<ComplianceItemStatus>();

            // find parent items, and parent ids the children are set to

            foreach (var itemStatus in items)
            {
                // Only Any and All items act as groups; every other item is a possible child.
                if (itemStatus.ComplianceItem.ComplianceItemType == ComplianceRequiredOption.Any ||
                    itemStatus.ComplianceItem.ComplianceItemType == ComplianceRequiredOption.All)
                {
                    parentItemStatuses.Add(itemStatus);

                    // A child matches when its ParentTableId is ComplianceItem and its
                    // ParentRecordId equals the group's Id. Children stay in the top-level list as
                    // well as in GroupItems. Each group scans the whole list, so the cost grows
                    // with groups times items.
                    foreach (var childItemStatus in items)
                    {
                        if (childItemStatus.ComplianceItem.ParentTableId == DramevioTableId.ComplianceItem && childItemStatus.ComplianceItem.ParentRecordId == itemStatus.ComplianceItem.Id)
                            itemStatus.GroupItems.Add(childItemStatus);
                    }

                    // A group with no children is set aside for removal.
                    if (itemStatus.GroupItems.Count == 0)
                    {
                        if (orphanItems == null)
                            orphanItems = new List<ComplianceItemStatus>();
                        orphanItems.Add(itemStatus);
                    }
                }
            }

            // see whether groups are compliant or not
            if (parentItemStatuses.Count > 0)
            {
                foreach (var parentItem in parentItemStatuses)
                {
                    // Group status comes from child statuses that the main loop has already set.
                    // Empty groups are updated here too, before they are removed.
                    parentItem.UpdateGroupValidationStatus();
                }
            }

            if (orphanItems == null)
                return;

            // Empty groups are removed from the returned list, so they never count against
            // compliance. The removed objects are still marked compliant, assigned and valid.
            foreach (var item in orphanItems)
            {
                items.Remove(item);
                item.Status = ComplianceStatus.Compliant;
                item.IsAssigned = true;
                item.IsAssignedValueValid = true;
            }
        }
    }
}
