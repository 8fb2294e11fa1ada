using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.Helpers;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.Helpers
{
    public static class PlacementHelper
    {
        /// <summary>
        /// Gets the person model from a placement object.
        /// </summary>
        /// <param name="placement">the placement object.</param>
        /// <returns>the person model.</returns>
        public static IPerson GetPersonFromPlacement(IPlacement placement)
        {
            // A new person instance is resolved for each call, so the result is not shared with
            // other callers.
            IPerson person = IoC.Resolve<IPerson>();
            CopyPersonFromPlacement(placement, person);
            return person;
        }

        /// <summary>
        /// Gets the main company contact from a placement model.
        /// </summary>
        /// <param name="placement">the placement model.</param>
        /// <returns>the mian company contact.</returns>
        public static ICompanyContact GetMainContactFromPlacement(IPlacement placement)
        {
            ICompanyContact mainContact = IoC.Resolve<ICompanyContact>();
            CopyMainContactFromPlacement(placement, mainContact);
            return mainContact;
        }

        /// <summary>
        /// Gets the company line manager from a placement model.
        /// </summary>
        /// <param name="placement">the placement model.</param>
        /// <returns>the company line manager contact.</returns>
        public static ICompanyContact GetLineManagerContactFromPlacement(IPlacement placement)
        {
            ICompanyContact lineManager = IoC.Resolve<ICompanyContact>();
            CopyLineManagerContactFromPlacement(placement, lineManager);
            return lineManager;
        }

        /// <summary>
        /// Copys the person model from a placement model to an existing person model.
        /// </summary>
        /// <param name="placement">the placement model to copy the person model from.</param>
        /// <param name="person">the existing person model that will recieve the copied person values.</param>
        public static void CopyPersonFromPlacement(IPlacement placement, IPerson person)
        {
            person.Id = placement.PersonId;
            person.Title = placement.PersonTitle;
            person.FirstName = placement.PersonFirstName;
            person.MiddleName = placement.PersonMiddleName;
            person.LastName = placement.PersonLastName;
            person.JobTitle = placement.JobTitle;
            person.RecordImagePermissionGroup = placement.RecordImagePermissionGroup;
            person.StatusColour = placement.StatusColour;
        }

        /// <summary>
        /// Copys the main contact from a placement model to an existing company contact model.
        /// </summary>
        /// <param name="placement">the placement model to copy the main contact details from.</param>
        /// <param name="contact">the existing company contact model that will recieve the copied main contact values.</param>
        public static void CopyMainContactFromPlacement(IPlacement placement, ICompanyContact contact)
        {
            // A missing contact or company id becomes 0, not null.
            contact.Id = placement.CompanyContactId.GetValueOrDefault();
            contact.CompanyId = placement.CompanyId.GetValueOrDefault();
            contact.Title = placement.ContactTitle;
            contact.FirstName = placement.ContactFirstName;
            contact.MiddleName = placement.ContactMiddleName;
            contact.LastName = placement.ContactLastName;
            contact.CompanyName = placement.CompanyName;
        }

        /// <summary>
        /// Copys the company line manager from a placement model to an existing company contact model.
        /// </summary>
        /// <param name="placement">the placement model to copy the main contact details from.</param>
        /// <param name="contact">the existing company contact model that will recieve the copied main contact values.</param>
        public static void CopyLineManagerContactFromPlacement(IPlacement placement, ICompanyContact contact)
        {
            // The line manager takes the company of the placement itself, as the main contact
            // does.
            contact.Id = placement.WorkingForCompanyContactId.GetValueOrDefault();
            contact.CompanyId = placement.CompanyId.GetValueOrDefault();
            contact.Title = placement.WorkingForContactTitle;
            contact.FirstName = placement.WorkingForContactFirstName;
            contact.MiddleName = placement.WorkingForContactMiddleName;
            contact.LastName = placement.WorkingForContactLastName;
            contact.CompanyName = placement.CompanyName;
        }

        /// <summary>
        /// Determines if a rebate is available for a given placement.
        /// </summary>
        /// <param name="placement">the placement to determine the availability for.</param>
        /// <returns>true or false depending on the availability.</returns>
        public static bool IsRebateAvailable(IPlacement placement)
        {
            return IsRebateAvailable(placement.WorkType, placement.ChargeInterval);
        }

        /// <summary>
        /// Determines if a rebate is available with a given work type and charge interval.
        /// </summary>
        /// <param name="workType">work type.</param>
        /// <param name="chargeInterval">charge interval.</param>
        /// <returns>true or false depending on the availability.</returns>
        public static bool IsRebateAvailable(WorkType workType, ChargePaymentInterval chargeInterval)
        {
            // A rebate applies to any ConsultantToCustomer placement, whatever its interval. Any
            // other work type qualifies only when charged by declaration sheet or by weeks.
            return (workType == WorkType.ConsultantToCustomer || chargeInterval == ChargePaymentInterval.DeclarationSheet || chargeInterval == ChargePaymentInterval.Weeks);
        }

        /// <summary>
        /// Determines if a placement is extendable.
        /// </summary>
        /// <param name="placement">the placement to check.</param>
        /// <returns>true or false depending on the extendability.</returns>
        public static bool IsExtendable(IPlacement placement)
        {
            // Only these two work types can have their end date extended.
            return placement.WorkType == WorkType.ContractToCustomer || placement.WorkType == WorkType.PermTemp;
        }

        /// <summary>
        /// Determines if a placement is closable.
        /// </summary>
        /// <param name="placement">the placement to check.</param>
        /// <returns>true or false depending on the closability.</returns>
        public static bool IsClosable(IPlacement placement)
        {
            // Both terminal calculated statuses block closing. This relies on
            // PlacementCurrentStatus having been worked out already.
            return placement.PlacementCurrentStatus != PlacementCalculatedStatus.Cancelled && placement.PlacementCurrentStatus != PlacementCalculatedStatus.Closed;
        }

        /// <summary>
        /// Calculates the number of days a placement has been going for 
        /// </summary>
        public static int DaysCompleted(DateTime? startDate, DateTime? endDate)
        {
            // Clamp the end to today so a future or open end date counts only the days worked so
            // far.
            DateTime today = DateTime.Today;
            DateTime effectiveEndDate = endDate.GetValueOrDefault(today);
            effectiveEndDate = effectiveEndDate > today ? today : effectiveEndDate;

            int daysCompleted;
            // A start of today or later, or no start, counts as zero days elapsed. The final step
            // can still add one when the end date is missing or already past.
            if (startDate.HasValue && startDate.Value < today) {
                daysCompleted = (effectiveEndDate - startDate.Value).Days;
            } else {
                daysCompleted = 0;
            }

            // The count is inclusive of both ends only when the placement ended before today.
            // Example: start on the 1st, end on the 5th, today the 10th gives 4 + 1 = 5. With an
            // end date of today or later no day is added: start on the 1st, end on the 20th, today
            // the 10th gives 9.
            if (endDate.HasValue && endDate.Value >= today) {
                return daysCompleted;
            }

            return daysCompleted + 1;
        }

        public static int DaysInPlacement(DateTime? startDate, DateTime? endDate)
        {
            if (!startDate.HasValue || !endDate.HasValue)
            {
                return 0;
            }

            // Inclusive of both dates, so a placement that starts and ends on the same day counts
            // as 1. Either date missing gives 0 rather than a guess.
            return (endDate.Value - startDate.Value).Days + 1;
        }

        /// <summary>
        /// Works out the placement status for a given placement model.
        /// </summary>
        /// <param name="placement">the placement recordcard model/interface.</param>
        /// <returns>the work out placement status.</returns>
        public static PlacementCalculatedStatus WorkOutCurrentStatus(IPlacement placement)
        {
            // The order of the checks matters. Cancelled wins over everything, and Closed is only
            // honoured when an end date exists. With no end date, the only possible results are
            // NotStarted or InPlacement.
            var calculatedStatus = PlacementCalculatedStatus.InPlacement;

            if (placement.StartDate.HasValue)
            {
                if (placement.StartDate.Value > DateTime.Today)
                {
                    calculatedStatus = PlacementCalculatedStatus.NotStarted;
                }
            }

            // Checked after the not-started test, so a cancelled placement reports Cancelled even
            // if it has not started yet.
            if (placement.Status == PlacementStatus.Cancelled)
            {
                return PlacementCalculatedStatus.Cancelled;
            }

            if (!placement.EndDate.HasValue)
            {
                return calculatedStatus;
            }

            if (placement.Status == PlacementStatus.Closed)
            {
                return PlacementCalculatedStatus.Closed;
            }

            // A past end date means Closed for ConsultantToCustomer and TimeExpired for every
            // other work type.
            if (placement.EndDate < DateTime.Today)
            {

                if (placement.WorkType == WorkType.ConsultantToCustomer)
                {
                    calculatedStatus = PlacementCalculatedStatus.Closed;
                }
                else
                {
                    calculatedStatus = PlacementCalculatedStatus.TimeExpired;
                }
            }
            // This can override the results above. With a null StartDate the lifted comparison is
            // false, so a placement with no start never reaches this branch.
            if (placement.StartDate <= DateTime.Today && (placement.EndDate == null || placement.EndDate >= DateTime.Today))
            {

                calculatedStatus = PlacementCalculatedStatus.InPlacement;
            }

            return calculatedStatus;
        }

        /// <summary>
        /// Calculates the placement rebate duration
        /// </summary>
        /// <param name="startDate">placement start date.</param>
        /// <param name="rebateIncrementType">increment type.</param>
        /// <returns>placement rebate duration.</returns>
        public static int? PlacementRebateDuration(DateTime? startDate, RebateIncrementType rebateIncrementType)
        {
            if (!startDate.HasValue) return null;

            // Years is the difference in calendar years, not elapsed whole years. A start in
            // December counts as one year by the following January.
            var years = DateTime.Today.Year - startDate.Value.Year;
            // Inclusive day count, so a start of today gives 1.
            var days = (DateTime.Today - startDate.Value).Days + 1;
            var foundRemainder = 1;

            switch (rebateIncrementType)
            {
                case RebateIncrementType.Days:
                    return days;
                case RebateIncrementType.Weeks:
                    // The week count rounds up for partial weeks. 14 days gives 2, and 15 days
                    // gives 3.
                    if (days % 7 == 0)
                        foundRemainder = 0;
                    return (days / 7) + foundRemainder;
                case RebateIncrementType.Months:
                    // Uses the non-inclusive day count divided by the average month length (365.25
                    // / 12 = 30.4375), plus one. 61 days gives 2 + 1 = 3.
                    return (int)(DateTime.Today.Subtract(startDate.Value).Days / 30.4375) + foundRemainder;
                case RebateIncrementType.Years:
                    return years + foundRemainder;
            }

            // Reached only for an increment type not listed in the switch.
            return null;
        }

        /// <summary>
        /// Returns a list of placements that have some kind of issue meaning the end date cannot simply be extended.
        /// </summary>
        /// <param name="placementList"></param>
        /// <param name="complianceManager"></param>
        /// <param name="isComplianceGloballyPreventative"></param>
        /// <param name="newEndDate"></param>
        /// <returns></returns>
        public static List<IPlacement> GetPlacementExtensionIssueItems(IEnumerable<IPlacement> placementList, IComplianceManager complianceManager, bool isComplianceGloballyPreventative, DateTime newEndDate)
        {
            // Materialised once, because the source is enumerated by three separate checks and
            // then searched by id.
            List<IPlacement> placements = placementList.ToList();

            List<int> nonCompliantPlacementIdList = GetNonCompliantPlacementIdList(placements, complianceManager, newEndDate);
            List<int> badWorkTypePlacementIdList = GetBadWorkTypePlacementIdList(placements);
            List<int> endDatePlacementIdList = GetEndDatePlacementIdList(placements, newEndDate);

            // Merges the three id lists without duplicates. Order is non-compliant first, then bad
            // work type, then end date, so each placement yields one issue entry.
            List<int> placementIdList = nonCompliantPlacementIdList.ToList();
            foreach (int id in badWorkTypePlacementIdList.Where(id => !placementIdList.Contains(id)))
            {
                placementIdList.Add(id);
            }

            foreach (int id in endDatePlacementIdList.Where(id => !placementIdList.Contains(id)))
            {
                placementIdList.Add(id);
            }

            if (!placementIdList.Any())
            {
                return new List<IPlacement>();
            }

            var issueList = new List<IPlacement>();

            foreach (int id in placementIdList)
            {
                IPlacement originalPlacement = placements.FirstOrDefault(obj => obj.Id == id);

                if (originalPlacement == null) continue;

                // The tag is set on a clone so the caller's placements keep their own Tag values.
                IPlacement newPlacement = originalPlacement.Clone();

                var placementWarningTag = new ExtensionWarningTag();
                newPlacement.Tag = placementWarningTag;

                placementWarningTag.HasBadWorkType = badWorkTypePlacementIdList.Contains(newPlacement.Id);

                placementWarningTag.HasUnextendableEndDate = endDatePlacementIdList.Contains(newPlacement.Id);

                bool isCompliant = !nonCompliantPlacementIdList.Contains(newPlacement.Id);
                // Exactly one compliance flag is set for a non-compliant placement. Which one
                // depends on the global preventative setting.
                placementWarningTag.HasPreventativeCompliance = !isCompliant && isComplianceGloballyPreventative;
                placementWarningTag.HasNonPreventativeCompliance = !isCompliant && !isComplianceGloballyPreventative;

                issueList.Add(newPlacement);
            }
            return issueList;
        }


        /// <summary>
        /// Returns all the placements that will be updatable without any transaction/conditional problems.
        /// </summary>
        /// <param name="allPlacements"></param>
        /// <param name="warningPlacements"></param>
        /// <param name="isGloballyPreventative"></param>
        /// <returns></returns>
        public static List<int> GetPlacementIdsToBulkUpdateEndDate(IEnumerable<IPlacement> allPlacements, IEnumerable<IPlacement> warningPlacements, bool isGloballyPreventative)
        {
            var placementIdList = new List<int>();
            foreach (IPlacement allPlacement in allPlacements)
            {
                bool addPlacement = true;
                foreach (IPlacement warningPlacement in warningPlacements)
                {
                    if (warningPlacement.Id == allPlacement.Id)
                    {
                        // A matching warning entry with no ExtensionWarningTag stops the search
                        // and leaves the placement included.
                        var placementWarningTag = warningPlacement.Tag as ExtensionWarningTag;
                        if (placementWarningTag == null) break;

                        // Preventative compliance blocks only when the global setting is also
                        // preventative. Non-preventative compliance never blocks. A bad work type
                        // or an unextendable end date always blocks.
                        if (placementWarningTag.HasPreventativeCompliance & isGloballyPreventative ||
                            placementWarningTag.HasBadWorkType || placementWarningTag.HasUnextendableEndDate)
                        {
                            addPlacement = false;
                            break;
                        }
                    }
                }
                if (addPlacement)
                {
                    placementIdList.Add(allPlacement.Id);
                }
            }
            return placementIdList;
        }

        /// <summary>
        /// Gets a list of placement id's where the new end date falls within the current end date.
        /// </summary>
        /// <param name="placements">list of placements.</param>
        /// <param name="newEndDate">new end date.</param>
        /// <returns>list of placement id's.</returns>
        private static List<int> GetEndDatePlacementIdList(List<IPlacement> placements, DateTime newEndDate)
        {
            var endDatePlacementIdList = new List<int>();

            foreach (IPlacement placement in placements)
            {
                // A placement with no end date compares false here, so an open-ended placement is
                // never flagged. A new date equal to the current end also counts as unextendable.
                if (placement.EndDate >= newEndDate)
                {
                    endDatePlacementIdList.Add(placement.Id);
                }
            }
            return endDatePlacementIdList;
        }

        /// <summary>
        /// Gets a list of placement id's where the work type is not suitable for placement terminations.
        /// </summary>
        /// <param name="placements">list of placements.</param>
        /// <returns>list of placement id's.</returns>
        private static List<int> GetBadWorkTypePlacementIdList(List<IPlacement> placements)
        {
            var badWorkTypePlacementIdList = new List<int>();

            foreach (IPlacement placement in placements)
            {
                // ConsultantToCustomer is the only work type treated as unsuitable.
                if (placement.WorkType == WorkType.ConsultantToCustomer)
                {
                    badWorkTypePlacementIdList.Add(placement.Id);
                }
            }
            return badWorkTypePlacementIdList;
        }

        /// <summary>
        /// Gets a list of placement id's where the placements are non-compliant when the new end date is taken into account.
        /// </summary>
        /// <param name="placementList">list of placements.</param>
        /// <param name="complianceManager">compliance manager.</param>
        /// <param name="newEndDate">new end date.</param>
        /// <returns>list of placement id's.</returns>
        private static List<int> GetNonCompliantPlacementIdList(IEnumerable<IPlacement> placementList, IComplianceManager complianceManager, DateTime newEndDate)
        {
            var nonCompliantPlacementIdList = new List<int>();
            foreach (IPlacement placement in placementList)
            {
                // Placements without a job have no compliance data and are never reported as
                // non-compliant.
                if (placement.JobId == null)
                    continue;

                IComplianceData complianceData = complianceManager.SelectJobComplianceData(
                    placement.JobId.Value,
                    personId: placement.PersonId,
                    fromSubmissionLevel: PersonSubmissionLevelRecordType.None, globalComplianceItemTemplateId: null);

                if (complianceData.IsSubjectToCompliance(placement))
                {
                    // The compliance data is moved to the new end date before the item statuses
                    // are built, so the check reflects the proposed extension.
                    complianceData.UpdateEndDate(newEndDate);

                    List<ComplianceItemStatus> items = ComplianceHelper.GetComplianceStatusItems(
                        DramevioTableId.Job,
                        placement.WorkType,
                        placement.IsFixedTermContract,
                        complianceData.GetComplianceItemsForJob(placement.JobId.GetValueOrDefault()),
                        placement.StartDate ?? DateTime.Today,
                        newEndDate,
                        complianceData.GetCustomFieldValuesForPerson(placement.PersonId),
                        complianceData.GetAttachmentsForPerson(placement.PersonId),
                        complianceData.GetReferencesForPerson(placement.PersonId));

                    // Any job item failing compliance marks the whole placement as non-compliant.
                    if (!ComplianceHelper.IsJobItemsCompliant(items, placement.JobId.Value))
                    {
                        nonCompliantPlacementIdList.Add(placement.Id);
                    }
                }
            }
            return nonCompliantPlacementIdList;
        }

        /// <summary>
        /// Prepare the placement extension by loading managers with data.
        /// </summary>
        /// <param name="placementId">placement id.</param>
        public static void PreparePlacementExtension(int placementId, int defaultCurrencyId, IBookingRateManager bookingRateManager, IWorkShiftManager workShiftManager, IContractPeriodSuperManager contractPeriodSuperManager)
        {
            // Each manager is loaded only when it is not already loaded, so data a caller has
            // already loaded or edited is kept.
            if (!bookingRateManager.IsLoaded)
                bookingRateManager.Select(DramevioTableId.Placement, placementId, defaultCurrencyId);

            if (!workShiftManager.IsLoaded)
                workShiftManager.Select(DramevioTableId.Placement, placementId);

            if (!contractPeriodSuperManager.ContractPeriodManager.IsLoaded)
                contractPeriodSuperManager.SelectForPlacement(placementId);

            // Runs whether or not the contract periods were just loaded, leaving a fresh insert
            // workspace for the extension period.
            contractPeriodSuperManager.ContractPeriodManager.CreateWorkSpaceForInsert();

        }

        /// <summary>
        /// Gets a list of placements that are untermintable based on the working details and the termination date.
        /// </summary>
        /// <param name="placements">placements.</param>
        /// <param name="terminationDate">termintation date.</param>
        /// <returns>list of untermintable placements.</returns>
        public static List<IPlacement> GetUnterminatablePlacements(IEnumerable<IPlacement> placements, DateTime terminationDate)
        {
            var result = new List<IPlacement>();

            foreach (IPlacement placement in placements)
            {
                // A placement is unterminatable when it already ends on or before the termination
                // date, starts after it, or is ConsultantToCustomer. A null start or end date
                // makes its comparison false, so that test alone never flags the placement.
                if (placement.EndDate <= terminationDate || placement.StartDate > terminationDate || placement.WorkType == WorkType.ConsultantToCustomer)
                {
                    result.Add(placement);
                }
            }
            return result;
        }

        /// <summary>
        /// Removes a placement list from a source list of placements.
        /// </summary>
        /// <param name="sourcePlacementList">source list.</param>
        /// <param name="removePlacementList">placements to remove.</param>
        /// <returns>remaining placements.</returns>
        public static IEnumerable<IPlacement> RemoveFromList(IEnumerable<IPlacement> sourcePlacementList, List<IPlacement> removePlacementList)
        {
            // Matching is by Id, not by reference, so clones such as the tagged issue items remove
            // their originals. The result is materialised, so later changes to the source do not
            // affect it.
            return sourcePlacementList.Select(placement => new { placement, canAdd = 
                removePlacementList.All(placement2 => !(placement2.Id == placement.Id))}).Where(i => i.canAdd).Select(i => i.placement).ToList();
        }

        /// <summary>
        /// Updates the placement with an estimated value.
        /// </summary>
        /// <param name="placement">placement to update.</param>
        public static void UpdateEstimatedValue(IPlacement placement, bool recalculate)
        {
            // A new manager is created on every call, so nothing is cached between placements.
            var placementManager = new PlacementManager();

            int defaultCurrencyId = IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId;
            // The recalculate flag is passed through to the manager. Both the summary value and
            // the full value data are copied onto the placement.
            IEstimatedValueData estimatedValue = placementManager.GetEstimatedValue(placement.Id, defaultCurrencyId, recalculate);
            placement.EstimatedValue = estimatedValue.EstimatedValue;
            placement.PlacementValue = estimatedValue;
        }

        /// <summary>
        /// Gets the earliest end date from a placement list.
        /// </summary>
        /// <param name="placements">placement list.</param>
        /// <param name="defaultDate">default datetime to fallback to.</param>
        /// <returns>earliest end date.</returns>
        public static DateTime GetEarliestEndDateForExtension(List<IPlacement> placements, DateTime defaultDate)
        {
            // ConsultantToCustomer placements are ignored, since they cannot be extended. OrderBy
            // sorts null end dates first, so any remaining open-ended placement makes the result
            // fall back to defaultDate. An empty or all-ConsultantToCustomer list also returns
            // defaultDate.
            DateTime? earliestEndDate = placements.Where(obj => obj.WorkType != WorkType.ConsultantToCustomer).OrderBy(obj => obj.EndDate).FirstOrDefault()?.EndDate;
            return earliestEndDate.GetValueOrDefault(defaultDate);
        }
    }
}
