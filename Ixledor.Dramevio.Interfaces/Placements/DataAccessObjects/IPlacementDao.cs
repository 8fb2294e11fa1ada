using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IPlacementDao : IBaseDataAccessObject<IPlacementDto>
    {
            /// <summary>
        /// Gets or sets a value indicating whether gets or sets whether estimated value been updated or not
        /// </summary>
        bool IsEstimatedValueUpdated { get; set; }
        /// <summary>Searches for any placement that match the passed parameters.</summary> <remarks>Only applicable placements are returned.</remarks>
        /// <param name="createdFromDateTime">The CreatedFromDateTime.</param>
        /// <param name="createdToDateTime">The CreatedToDateTime.</param>
        /// <param name="modifiedFromDateTime">The ModifiedFromDateTime.</param>
        /// <param name="modifiedToDateTime">The ModifiedToDateTime.</param>
        /// <param name="createdUserIdList">The CreatedUserIdList.</param>
        /// <param name="filledByUserIdList">The FilledByUserIdList.</param>
        /// <param name="companyIdList">The CompanyIdList.</param>
        /// <param name="contactIdList">The ContactIdList.</param>
        /// <param name="statusIdList">The StatusIdList.</param>
        /// <param name="startRow">The start row.</param>
        /// <param name="endRow">The end row.</param>
        /// <returns>Returns a PlacementDto data transfer object populated with the matching record data, or
        /// NULL if no records found. The collection is loaded with paginated results, hence an input and out
        /// parameter is passed to continue loading. The input parameters are the starting point and the
        /// output shows the recommended next set of results. A null will be returned when all
        /// results are found.</returns>
        ICollection<IPlacementSelectDto> ApiFromCriteriaSelect(DateTime? createdFromDateTime = null, DateTime? createdToDateTime = null, DateTime? modifiedFromDateTime = null, DateTime? modifiedToDateTime = null, string createdUserIdList = null, string filledByUserIdList = null, string companyIdList = null, string contactIdList = null, string statusIdList = null, int? startRow = null, int? endRow = null);
        /// <summary>Get a Placements and client data which is require for closing placements.</summary>
        /// <remarks>Placements selection is restricted by privilege.</remarks>
        /// <param name="placementIdList">The placements Id list.</param>
        /// <returns>Returns a placements records with client data and only selects a live or running placements.
        /// If no placements found it return null</returns>
        ICollection<IPlacementSelectDto> SelectForClosing(string placementIdList);
        /// <summary>This does a large scale bulk placements end date update.</summary>
        /// <remarks>The main placements which ids will be provided to this method will be updated as well
        /// as any other placements which have "main" or linked for it or this placement.
        /// This sets many placements in the same database transaction.  If any procedure fails,
        /// the entire transaction is rolled back by the SQL engine. This method will also link all
        /// resulting placement history and spawn a new placement history record for each placement updated.</remarks>
        /// <param name="placementIdList">A delimeted string of Placement ID's.</param>
        /// <param name="userId">The user performing this operation.</param>
        /// <param name="newEndDate">The new end date.</param>
        /// <param name="contractOption">This value determines if we are updating the main and any linked placements,
        /// or any linked placements only.</param>
        /// <param name="notes">Additional audit comment.</param>
        /// <param name="reasonListItemId">Reason for termination.</param>
        /// <param name="updateEstimatedValue">if set to <c>true</c> [update estimated value].</param>
        /// <returns>A collection of the updated placementDtos.</returns>
        ICollection<IPlacementSelectDto> BulkUpdateEndDate(string placementIdList, int userId, DateTime newEndDate, byte contractOption, string notes, int? reasonListItemId, bool updateEstimatedValue);
        /// <summary>This does a large scale bulk placements terminate update.</summary> <remarks>The main placements which ids will be provided
        /// to this method will be updated as well as any other placements which have "main" or linked for it or this placement.
        /// This sets many placements in the same database transaction.  If any procedure fails, the entire transaction is rolled back
        /// by the SQL engine. This method will also link all resulting placement history and spawn a new placement history
        /// record for each placement updated.</remarks>
        /// <param name="placementIdList">A delimeted string of Placement ID's.</param>
        /// <param name="userId">The user performing this operation.</param>
        /// <param name="terminationDate">The new end date (which is the placement termination date).</param>
        /// <param name="updateEstimatedValue">if set to <c>true</c> [update estimated value].</param>
        /// <returns>Returns bool indicating if was updated</returns>
        bool TerminatePlacementsByIdList(string placementIdList, int userId, DateTime terminationDate, bool updateEstimatedValue);
        /// <summary>Sets the end date of the selected placement (and applicable linked placements) to the current date which will close them,
        /// assuming their end dates are empty/open ended with a 'completed' status in the history (UNLESS retainStatus is set to true).</summary>
        /// <remarks>The main placements which ids will be provided to this method will be updated as well as any other placements which have "main"
        /// or linked for it or this placement.  This sets many placements in the same database transaction.  If any procedure fails, the entire
        /// transaction is rolled back by the SQL engine. This method will also link all resulting placement history and spawn a new placement history
        /// record for each placement updated.</remarks>
        /// <param name="placementIdList">A delimeted string of Placement ID's.</param>
        /// <param name="userId">The user performing this operation.</param>
        /// <returns>Returns bool indicating if placement close was successful.</returns>
        bool CloseOpenEndedPlacementsByIdList(string placementIdList, int userId);
        /// <summary>
        /// Selects the first applicable placements for the criteria.
        /// </summary>
        /// <param name="id">The placement id.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="isApi">if set to <c>true</c> [is API].</param>
        /// <returns>A placement dto.</returns>
        IPlacementSelectDto SelectFirst(int id, int? currencyId, bool isApi = false);
        /// <summary>
        /// Selects for job and person.
        /// </summary>
        /// <param name="jobId">The job id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>A placement dto.</returns>
        IPlacementSelectDto SelectForJobAndPerson(int jobId, int personId);
        /// <summary>
        /// Selects advanced find.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="activeState">if set to <c>true</c> [active state].</param>
        /// <param name="workTypes">The work type id's.</param>
        /// <param name="associatedUserId">The associated user id.</param>
        /// <param name="includeOwnerUser">if set to <c>true</c> [include owner user].</param>
        /// <param name="includeCreatedUser">if set to <c>true</c> [include created user].</param>
        /// <param name="includeFilledByUser">if set to <c>true</c> [include filled by user].</param>
        /// <returns>A IPlacementSelectDto collection.</returns>
        ICollection<IPlacementSelectDto> SelectAdvancedFind(string searchText, bool? activeState, string workTypes, int? associatedUserId, bool includeOwnerUser, bool includeCreatedUser, bool includeFilledByUser);
        /// <summary>
        /// Selects the basic info for placments with rights for the given records (specific if recordId is not 0).
        /// </summary>
        /// <remarks>This method will only assume table valued parameter to be a comma seperstated ID value. Invalid
        /// ID's within the comma seperated list will cause an error.</remarks>
        /// <param name="idList">The id list.</param>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="includeExternal">if set to <c>true</c> [include external].</param>
        /// <returns>Returns a PlacementDto collection.</returns>
        ICollection<IPlacementSelectDto> SelectBasic(string idList, int tableId, int recordId, bool includeExternal);
        /// <summary>
        /// Selects for persons trade assignments.
        /// </summary>
        /// <remarks>This method is different as it will not return placements that have a job status
        /// of closed/filled/withdrawn</remarks>
        /// <param name="personId">The person id.</param>
        /// <param name="tradeDetailId">The trade detail id.</param>
        /// <returns>A PlacementSelectDto collection.</returns>
        ICollection<IPlacementSelectDto> SelectForPersonsTradeAssignments(int? personId, int? tradeDetailId);
        /// <summary>
        /// Gets the basic records light weight.
        /// </summary>
        /// <remarks>Change will need to be made in any procedures implementing this. We have not used the security procs as from
        /// experiance this procedure will be the most pointed at procedure in the majority of DRAMEVIO instances and we need to make it performant.</remarks>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="includeExternal">if set to <c>true</c> [include external].</param>
        /// <param name="includeNotStarted">if set to <c>true</c> [include did not start placements].</param>
        /// <returns>A collection of placement dto.</returns>
        ICollection<IPlacementSelectDto> SelectLightweight(int tableId, int recordId, bool includeExternal = true, bool includeNotStarted = false);
        /// <summary>
        /// Selects for record.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="includeLive">if set to <c>true</c> [include live].</param>
        /// <param name="includeEnded">if set to <c>true</c> [include ended].</param>
        /// <param name="includeDidNotStart">if set to <c>true</c> [include did not start].</param>
        /// <param name="includePermanent">if set to <c>true</c> [include permanent].</param>
        /// <param name="includeContract">if set to <c>true</c> [include contract].</param>
        /// <param name="includeTemporary">if set to <c>true</c> [include temporary].</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="startRow">The start row.</param>
        /// <param name="endRow">The end row.</param>
        /// <returns>A collection of IPlacementSelectDto.</returns>
        ICollection<IPlacementSelectDto> SelectForRecord(int tableId, int recordId, int? currencyId, bool includeLive, bool includeEnded, bool includeDidNotStart, bool includePermanent, bool includeContract, bool includeTemporary, string filterText = null, int? startRow = null, int? endRow = null);
        /// <summary>
        /// Selects the placement ids for record.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="includeLive">if set to <c>true</c> [include live].</param>
        /// <param name="includeEnded">if set to <c>true</c> [include ended].</param>
        /// <param name="includeDidNotStart">if set to <c>true</c> [include did not start].</param>
        /// <param name="includePermanent">if set to <c>true</c> [include permanent].</param>
        /// <param name="includeContract">if set to <c>true</c> [include contract].</param>
        /// <param name="includeTemporary">if set to <c>true</c> [include temporary].</param>
        /// <param name="filterText">The filter text.</param>
        /// <returns>A string of the matching placement ids.</returns>
        string SelectIdsForRecord(int tableId, int recordId, int? currencyId, bool includeLive, bool includeEnded, bool includeDidNotStart, bool includePermanent, bool includeContract, bool includeTemporary, string filterText = null);
        /// <summary>
        /// Selects the statistics.
        /// </summary>
        /// <param name="placementId">The placement team id.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <returns>A Placement statistics object.</returns>
        IPlacementRecordStatistics SelectStatistics(int placementId, int currencyId);
        /// <summary>
        /// Selects the controller data.
        /// </summary>
        /// <param name="userIdList">The user id list.</param>
        /// <param name="teamIdList">The team id list.</param>
        /// <param name="includeRecordOwner">if set to <c>true</c> [include record owner].</param>
        /// <param name="includeTemp">if set to <c>true</c> [include temporary].</param>
        /// <param name="includeContract">if set to <c>true</c> [include contract].</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <returns>A IPlacementControllerDataSelectDto.</returns>
        IPlacementControllerDataSelectDto SelectControllerData(string userIdList, string teamIdList, bool includeRecordOwner, bool includeTemp, bool includeContract, DateTime? fromDate, DateTime? toDate);
        /// <summary>
        /// Selects the data using job.
        /// </summary>
        /// <param name="jobId">The job id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>A IPlacementDataSelectDto.</returns>
        IPlacementDataSelectDto SelectDataUsingJob(int jobId, int? personId);
        /// <summary>
        /// Selects the data using contact.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>A IPlacementDataSelectDto.</returns>
        IPlacementDataSelectDto SelectDataUsingContact(int contactId, int personId);
        /// <summary>
        /// Selects the person data for placement.
        /// </summary>
        /// <param name="personId">The person id.</param>
        /// <returns>Person data.</returns>
        IPlacementPersonDataSelectDto SelectPersonDataForPlacement(int personId);
        /// <summary>
        /// Selects the placement external company data.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>
        /// External company data
        /// </returns>
        IPlacementExternalCompanyDataSelectDto SelectPlacementExternalCompanyData(int companyId, int? personId);
        /// <summary>
        /// Selects the expired placements for the current user which have not been completed.
        /// </summary>
        /// <returns>A collection of placements.</returns>
        ICollection<IPlacementSelectDto> SelectExpired();
        /// <summary>
        /// Selects placement records for the profit report
        /// </summary>
        /// <param name="fromDate">From Date</param>
        /// <param name="toDate">To Date</param>
        /// <returns>Placement records</returns>
        ICollection<IPlacementSelectDto> ConsultantProfitReportPlacementsSelect(DateTime fromDate, DateTime toDate);
        /// <summary>
        /// Selects for timesheet.
        /// </summary>
        /// <remarks>
        /// This method is designed to be called repeatedly until an empty collection is returned,
        /// thus returning a smaller set of records to clients for timesheet generation.
        /// </remarks>
        ///
        /// <param name="timesheetStartDate">The timesheet start date.</param>
        /// <param name="timesheetPeriodUnit">The timesheet period unit.</param>
        /// <param name="timesheetPeriodUnitCount">The timesheet period unit count.</param>
        /// <param name="fromDate">The from date.</param>
        /// <param name="toDate">The to date.</param>
        /// <param name="timesheetOption">The timesheet option.</param>
        /// <param name="timesheetStatusIdList">The timesheet status id list.</param>
        /// <param name="filledByUserIdList">The filled by user id list.</param>
        /// <param name="filledByUserGroupIdList">The filled by user group id list.</param>
        /// <param name="jobIdList">The job id list.</param>
        /// <param name="accountingEntityId">The accounting entity id.</param>
        /// <returns>A collection of placements.</returns>
        ICollection<IPlacementSelectDto> SelectForTimesheetProcessing(DateTime? timesheetStartDate, int timesheetPeriodUnit, int timesheetPeriodUnitCount, DateTime? fromDate, DateTime? toDate, int timesheetOption, string timesheetStatusIdList, string filledByUserIdList, string filledByUserGroupIdList, string jobIdList, int? accountingEntityId);
        /// <summary>
        /// Selects for timesheet.
        /// </summary>
        /// <remarks>
        /// This method is designed to be called repeatedly until an empty collection is returned,
        /// thus returning a smaller set of records to clients for timesheet generation.
        /// </remarks>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="placementId">The placement id.</param>
        /// <returns>A collection of placements.</returns>
        ICollection<IPlacementSelectDto> SelectForNoTimesheetProcessing(DateTime? startDate, DateTime? endDate, int? placementId);
        /// <summary>
        /// Loads the job description string.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <returns>The job description.</returns>
        string LoadJobDescription(int placementId);
        /// <summary>
        /// Updates the invoice address and reference on a placement for a specific placement
        /// </summary>
        /// <param name="id">The placement unique identifier.</param>
        /// <param name="modifiedUserId">The user updating the record.</param>
        /// <param name="invoiceCompanyContactId">The customer's company contact who will receive invoices</param>
        /// <param name="purchaseOrderNumber">The purchase order number.</param>
        /// <param name="departmentUserGroupId">The department user group identifier.</param>
        /// <param name="divisionUserGroupId">The division user group identifier.</param>
        /// <param name="costCentreId">The cost centre identifier.</param>
        /// <param name="reasonForLeaving">The reason for leaving.</param>
        /// <param name="agencyCompanyId">The agency company identifier.</param>
        /// <param name="noticeInterval">The notice interval.</param>
        /// <param name="noticePeriod">The notice period.</param>
        /// <param name="payrollReferenceId">The payroll reference identifier.</param>
        /// <param name="chargeCurrencyId">The charge currency identifier.</param>
        /// <param name="paymentCurrencyId">The payment currency identifier.</param>
        /// <param name="checkInOption">The check in option.</param>
        /// <param name="poNumberChecked">if set to <c>true</c> po number for candidate checked.</param>
        /// <param name="isTimesheetsRequired">if set to <c>true</c> [timesheets required].</param>
        /// <param name="onlineTimesheetAuthorisation">The online timesheet authorisation.</param>
        /// <param name="onlineTimesheetStartDate">The online timesheet start date.</param>
        /// <param name="employmentType">The employment type.</param>
        /// <param name="parentPlacementId">The parent placement identifier.</param>
        /// <returns>True or False depending on whether save was sucessful or not</returns>
        bool PlacementAdditionalInfoUpdate(int id, int modifiedUserId, int? invoiceCompanyContactId, string purchaseOrderNumber, int? departmentUserGroupId, int? divisionUserGroupId, int? costCentreId, string reasonForLeaving, int? agencyCompanyId, int? noticeInterval, int? noticePeriod, int? payrollReferenceId, int? chargeCurrencyId, int? paymentCurrencyId, byte checkInOption, bool poNumberChecked, bool isTimesheetsRequired, byte? onlineTimesheetAuthorisation, DateTime? onlineTimesheetStartDate, byte? employmentType, int? parentPlacementId);
        /// <summary>
        /// Selects for placement check in required
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="includeTeam">if set to <c>true</c> include team.</param>
        /// <param name="includeFilledByUser">if set to <c>true</c> [include filled by user].</param>
        /// <param name="includeJobOwner">if set to <c>true</c> [include job owner].</param>
        /// <returns>A collection of placements.</returns>
        ICollection<IPlacementSelectDto> SelectCheckInRequired(DateTime? date, int? userId, bool? includeTeam, bool includeFilledByUser, bool includeJobOwner);
        /// <summary>
        /// Updates the placement employmentType.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="employmentTypeListItemId">The employment type list item id.</param>
        /// <param name="employmentTypeTableId">The employment type table id.</param>
        /// <param name="employmentTypeRecordId">The employment type record id.</param>
        /// <returns>True if was updated else returns false</returns>
        bool UpdateEmploymentType(int placementId, int modifiedUserId, int? employmentTypeListItemId, int? employmentTypeTableId, int? employmentTypeRecordId);
        /// <summary>
        /// Updates the placement notice period.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="noticeInterval">The notice interval.</param>
        /// <param name="noticePeriod">The notice period.</param>
        /// <returns>True if was updated else returns false</returns>
        bool UpdateNoticePeriod(int placementId, int modifiedUserId, int? noticeInterval, int? noticePeriod);
        /// <summary>
        /// Updates the purchase order number of a placement.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The user id.</param>
        /// <param name="purchaseOrderNumber">The purchase order number.</param>
        /// <returns>A bool indicating whether the update succeeded.</returns>
        bool UpdatePurchaseOrderNumber(int placementId, int modifiedUserId, string purchaseOrderNumber);
        /// <summary>
        /// Sets the contractors placement as invoiced and sets the value (income/profit) if its an estimate.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <returns>Bool indicating if success or not.</returns>
        bool SetPlacementAsInvoiced(int placementId);
        /// <summary>
        /// Updates the placements status on id.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="statusListItemId">The status list item id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if success</returns>
        bool UpdateStatus(int placementId, int? statusListItemId, int modifiedUserId, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// Updates the start date.
        /// </summary>
        /// <param name="placementId">The placement to update.</param>
        /// <param name="startDate">The new start date.</param>
        /// <param name="modifiedUserId">The user triggering the change.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if success</returns>
        bool UpdateStartDate(int placementId, DateTime? startDate, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the end date.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>
        /// True if success
        /// </returns>
        bool UpdateEndDate(int placementId, DateTime? endDate, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the location id.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="locationId">The location id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if Success</returns>
        bool UpdateLocation(int placementId, int locationId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the country.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="countryId">The country id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if Success</returns>
        bool UpdateCountry(int placementId, int countryId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the career level.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="careerLevelListItemId">The career level list item id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if Success</returns>
        bool UpdateCareerLevel(int placementId, int? careerLevelListItemId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the job function.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="jobFunctionListItemId">The job function list item id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if Success</returns>
        bool UpdateJobFunction(int placementId, int? jobFunctionListItemId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>Updates the record via a stored procedure.</summary>
        /// <remarks>This method is wrapped in <see cref="P:System.Transactions.TransactionScope" />.</remarks>
        /// <param name="placementId">The placement ID.</param>
        /// <param name="modifiedUserId">The user who initiated this request.</param>
        /// <param name="onlineTimesheetStartDate">The online timesheet start date.</param>
        /// <param name="employmentType">The employment type.</param>
        /// <param name="isTimesheetsRequired">timesheet required option.</param>
        /// <param name="hasExpenses">has expenses option.</param>
        /// <returns>Returns a bool indicating whether the record was successfully updated.</returns>
        bool AccountingUpdate(int placementId, int modifiedUserId, DateTime? onlineTimesheetStartDate, byte employmentType, bool isTimesheetsRequired, bool hasExpenses);
        /// <summary>Updates the placement details.</summary>
        /// <param name="placementId">The placement ID.</param>
        /// <param name="modifiedUserId">The user who has initiated updating this entity.</param>
        /// <param name="startDate">The placement start date.</param>
        /// <param name="endDate">The placement end date.</param>
        /// <param name="jobTitle">The job title.</param>
        /// <param name="purchaseOrderNumber">The PO number.</param>
        /// <param name="noticePeriod">The notice period interval count.</param>
        /// <param name="noticeInterval">The notice period interval, e.g. week(s), months(s).</param>
        /// <param name="startTime">The placement start time.</param>
        /// <param name="endTime">The placement end time.</param>
        /// <param name="locationName">The Town/City for the customer's work based address.</param>
        /// <param name="expectedDuration">The expectation duration of employement.</param>
        /// <param name="notificationDate">The expectation anticipation of employement ending.</param>
        /// <param name="reasonForLeaving">Notes to include.</param>
        /// <param name="wantsToLeave">Does the placement wants to leave.</param>
        /// <param name="checkInOption">The check in option.</param>
        /// <param name="poNumberChecked">whether po number checked or not.</param>
        /// <param name="jobDescription">The job description.</param>
        /// <param name="jobDescriptionHtml">The job description html.</param>
        /// <param name="isAvailable">Whether available for work.</param>
        /// <param name="workCapacity">The work capacity.</param>
        /// <returns>Returns a bool indicating whether the record was successfully updated.</returns>
        bool DetailsUpdate(int placementId, int modifiedUserId, DateTime? startDate, DateTime? endDate, string jobTitle, string purchaseOrderNumber, int noticePeriod, byte noticeInterval, TimeSpan? startTime, TimeSpan? endTime, string locationName, string expectedDuration, DateTime? notificationDate, string reasonForLeaving, bool wantsToLeave, byte checkInOption, bool poNumberChecked, string jobDescription, string jobDescriptionHtml, bool isAvailable, byte workCapacity);
        /// <summary>
        /// Updates the record working for contact.
        /// </summary>
        /// <param name="placementId">The placement ID.</param>
        /// <param name="modifiedUserId">The user who initiated this request.</param>
        /// <param name="contactId">The working for contact ID.</param>
        /// <returns>Returns a bool indicating whether the record was successfully updated.</returns>
        bool UpdateWorkingForContact(int placementId, int modifiedUserId, int? contactId);
        /// <summary>
        /// Updates the main contact.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="contactId">The contact id.</param>
        /// <returns>True if was updated else returns false.</returns>
        bool UpdateMainContact(int placementId, int modifiedUserId, int? contactId);
        /// <summary>
        /// Method used for updating the recruiters
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="modifiedUserId">Modified User Id</param>
        /// <param name="contactId">Contact Id</param>
        /// <returns>True if Updated else returns false</returns>
        bool UpdateInvoiceContact(int id, int modifiedUserId, int? contactId);
        /// <summary>
        /// Updates the filled by user.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="filledByUserId">The filled by user id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>
        /// True if was updated else returns false
        /// </returns>
        bool UpdateFilledByUser(int placementId, int filledByUserId, int modifiedUserId, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// Updates the currency.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="paymentCurrencyId">The payment currency id.</param>
        /// <param name="chargeCurrencyId">The charge currency id.</param>
        /// <returns>True if was updated else returns false</returns>
        bool UpdateCurrency(int placementId, int modifiedUserId, int? paymentCurrencyId, int? chargeCurrencyId);
        /// <summary>
        /// Updates the placement status and end date.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="status">The placement status.</param>
        /// <param name="endDate">End Date.</param>
        /// <param name="isEndDateUpdated">if set to <c>true</c> [is end date updated].</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isEstimatedValueUpdated">if set to <c>true</c> is updated.</param>
        /// <returns>True if was updated else returns false.</returns>
        bool UpdateStatusAndEndDate(int placementId, int status, DateTime? endDate, bool isEndDateUpdated, int modifiedUserId, bool isEstimatedValueUpdated);
        /// <summary>
        /// Updates the work capacity.
        /// </summary>
        /// <param name="id">The placement id.</param>
        /// <param name="workCapacity">The work capacity.</param>
        /// <returns>A bool indicating whether the update succeeded.</returns>
        bool UpdateWorkCapacity(int id, byte workCapacity);
        /// <summary>
        /// Updates the work arrangement of a placement.
        /// </summary>
        /// <param name="id">The placement id.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="workArrangement">The work arrangement.</param>
        /// <returns>A bool indicating whether the update succeeded.</returns>
        bool UpdateWorkArrangement(int id, int userId, byte? workArrangement);
        /// <summary>
        /// Gets the actual estimated value for a deal
        /// </summary>
        /// <param name="placementId">The Id of the Contract Placement being ended early.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="recalculate">Whether to recalculate the value or not.</param>
        /// <returns>A estimated value data object</returns>
        IEstimatedValueData GetEstimatedValue(int placementId, int? currencyId, bool recalculate);
        /// <summary>
        /// Updates the record status via a generic audit procedure.
        /// </summary>
        /// <param name="id">The ID of the record to update.</param>
        /// <param name="status">The new status.</param>
        /// <param name="modifiedUserId">The ID of the user updating the status.</param>
        /// <param name="auditComment">The audit comment that defines the reason the status is being updated.</param>
        /// <returns>True if successful else false.</returns>
        bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment);
        /// <summary>
        /// Updates the placement description.
        /// </summary>
        /// <param name="placementId">The placement Id.</param>
        /// <param name="modifiedUserId">The user id.</param>
        /// <param name="description">The description.</param>
        /// <param name="descriptionHtml">The description html.</param>
        /// <returns>Updated</returns>
        bool UpdateRoleDescription(int placementId, int modifiedUserId, string description, string descriptionHtml);
        /// <summary>
        /// Selects the feedback.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="whereFeedbackExists">if set to <c>true</c> [where feedback exists].</param>
        /// <param name="isFeedbackContact">if set to <c>true</c> [is feedback contact].</param>
        /// <returns>
        /// A collection of feedback records
        /// </returns>
        IEnumerable<IFeedbackSelectDto> SelectFeedback(int tableId, int recordId, bool whereFeedbackExists = true, bool isFeedbackContact = true);
        /// <summary>
        /// Updates the placement feedback.
        /// </summary>
        /// <param name="feedback">The feedback.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <returns>A bool indicating success</returns>
        bool UpdateFeedback(IFeedbackSelectDto feedback, int modifiedUserId);
        /// <summary>
        /// Updates the company department.
        /// </summary>
        /// <param name="id">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="departmentId">The company department id.</param>
        /// <param name="departmentName">The company department name.</param>
        /// <returns>True if was updated else return false</returns>
        bool UpdateCompanyDepartment(int id, int modifiedUserId, int? departmentId, string departmentName);
        /// <summary>
        /// Method to update  the PlacementReasonal
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="reasonListItemId">Reason ListItemId </param>
        /// <param name="modifiedUserId"> Modified User Id</param>
        /// <returns> True if updated else returns false </returns>
        bool UpdatePlacementReason(int id, int? reasonListItemId, int modifiedUserId);
        /// <summary>Inserts a record into the database (all values may be specified).</summary> <param name="createdUserId">The CreatedUserId.</param>
        /// <param name="createdDateTime">The CreatedDateTime.</param>
        /// <param name="modifiedUserId">The ModifiedUserId.</param>
        /// <param name="modifiedDateTime">The ModifiedDateTime.</param>
        /// <param name="recordType">The RecordType type.</param>
        /// <param name="companyId">The CompanyId.</param>
        /// <param name="companyContactId">The CompanyContactId.</param>
        /// <param name="personIdList">The comma seperated intiger list of person ids.</param>
        /// <param name="jobId">The JobId.</param>
        /// <param name="filledByUserId">The FilledByUserId.</param>
        /// <param name="jobTitle">The JobTitle.</param>
        /// <param name="workingForCompanyContactId">The WorkingForCompanyContactId.</param>
        /// <param name="invoiceCompanyContactId">The InvoiceCompanyContactId.</param>
        /// <param name="purchaseOrderNumber">The PurchaseOrderNumber.</param>
        /// <param name="noticePeriod">The NoticePeriod.</param>
        /// <param name="noticeInterval">The NoticeInterval.</param>
        /// <param name="departmentUserGroupId">The DepartmentUserGroupId.</param>
        /// <param name="divisionUserGroupId">The DivisionUserGroupId.</param>
        /// <param name="startDate">The StartDate.</param>
        /// <param name="endDate">The EndDate.</param>
        /// <param name="locationName">The LocationName.</param>
        /// <param name="expectedDuration">The ExpectedDuration.</param>
        /// <param name="reasonForLeaving">The ReasonForLeaving.</param>
        /// <param name="payrollReferenceId">The PayrollReferenceId.</param>
        /// <param name="invoicedDate">The InvoicedDate.</param>
        /// <param name="agencyCompanyId">The AgencyCompanyId.</param>
        /// <param name="costCentreId">The CostCentreId.</param>
        /// <param name="employmentType">The EmploymentType.</param>
        /// <param name="wantsToLeave">The WantsToLeave.</param>
        /// <param name="onlineTimesheetStartDate">The OnlineTimesheetStartDate.</param>
        /// <param name="onlineTimesheetAuthorisation">The OnlineTimesheetAuthorisation.</param>
        /// <param name="isIncludeCv">The IsIncludeCv.</param>
        /// <param name="isTimesheetsRequired">The IsTimesheetsRequired.</param>
        /// <param name="hasExpenses">The HasExpenses.</param>
        /// <param name="workType">The WorkType.</param>
        /// <param name="checkInOption">The CheckInOption.</param>
        /// <param name="poNumberChecked">The PoNumberChecked.</param>
        /// <param name="companyName">The CompanyName.</param>
        /// <param name="companyContactFirstName">The CompanyContactFirstName.</param>
        /// <param name="companyContactLastName">The CompanyContactLastName.</param>
        /// <param name="companyContactJobTitle">The CompanyContactJobTitle.</param>
        /// <param name="jobDescription">The JobDescription.</param>
        /// <param name="jobDescriptionHtml">The JobDescriptionHtml.</param>
        /// <param name="parentPlacementId">The ParentPlacementId.</param>
        /// <param name="companyDepartmentId">The CompanyDepartmentId.</param>
        /// <param name="companyDepartmentName">The CompanyDepartmentName.</param>
        /// <param name="workCapacity">The work capacity.</param>
        /// <param name="industryListItemId">The industry list item identifier.</param>
        /// <param name="businessTypeListItemId">The business type list item identifier.</param>
        /// <param name="paymentCurrencyId">The payment currency identifier.</param>
        /// <param name="chargeCurrencyId">The charge currency identifier.</param>
        /// <param name="jobReasonListItemId">The job reason list item identifier.</param>
        /// <param name="careerLevelListItemId">The career level list item identifier.</param>
        /// <param name="locationId">The location identifier.</param>
        /// <param name="countryId">The country identifier.</param>
        /// <param name="businessSector">The business sector.</param>
        /// <param name="isFixedTermContract">if set to <c>true</c> is fixed term contract.</param>
        /// <param name="unlinkedAddress">The unlinked address.</param>
        /// <param name="unlinkedPayment">The unlinked payment.</param>
        /// <param name="unlinkedPaymentInterval">The unlinked payment interval.</param>
        /// <param name="jobFunctionListItemId">The job function list item identifier.</param>
        /// <param name="defaultChargeInterval">The job function list item identifier.</param>
        /// <param name="employmentTypeListItemId">The employment type list item id.</param>
        /// <param name="employmentTypeTableId">The employment type table id.</param>
        /// <param name="employmentTypeRecordId">The employment type record id.</param>
        /// <param name="documentEncryptionVersion">The document encryption version.</param>
        /// <param name="documentCompressionVersion">The document compression version.</param>
        /// <param name="recordGroupIdList">The record group id list.</param>
        /// <param name="recordSourceId">The source id.</param>
        /// <param name="contractOption">The contract option for child placements.</param>
        /// <param name="recordSourceTableId">The source table id.</param>
        /// <param name="recordSourceRecordId">The source id.</param>
        /// <param name="recordSourceMediaChanelId">The source media chanel id.</param>
        /// <param name="recordSourceLinkedOnDate">The date the record was linked to its source.</param>
        /// <param name="removeRecordSourceSource">if set to <c>true</c> removes record source for candidate when set as timesheets ready.</param>
        /// <param name="isEnabledForTimesheets">The is enable for online timesheets.</param>
        /// <param name="accountingEntityId">The accounting entity id.</param>
        /// <param name="workLocationArrangement">The placement work location.</param>
        /// <param name="keywordRecordLinkXmlData">The keyword XML data.</param>
        /// <param name="customFieldXmlData">The custom Field XML data.</param>
        /// <param name="addressLinkXmlData">The address XML data.</param>
        /// <param name="recordOwnerXmlData">The record owner XML data.</param>
        /// <param name="documentXmlData">The document xml data.</param>
        /// <param name="bookingRateXmlData">The booking rate xml data.</param>
        /// <param name="workShiftXmlData">The work shift xml data.</param>
        /// <param name="splitFeeXmlData">The booking rate split fee data.</param>
        /// <param name="rebateStageXmlData">The booking rate split fee data.</param>
        /// <param name="autoGenerateComplianceJobId">Auto generate job id for compliance activity</param>
        /// <param name="profile">The profile.</param>
        /// <param name="profileHtml">The profile html.</param>
        /// <returns>A collection of placement dto.</returns>
        ICollection<IPlacementSelectDto> SuperInsert(int? createdUserId, DateTime? createdDateTime, int? modifiedUserId, DateTime? modifiedDateTime, int recordType, int? companyId, int? companyContactId, string personIdList, int? jobId, int? filledByUserId, string jobTitle, int? workingForCompanyContactId, int? invoiceCompanyContactId, string purchaseOrderNumber, int? noticePeriod, byte? noticeInterval, int? departmentUserGroupId, int? divisionUserGroupId, DateTime? startDate, DateTime? endDate, string locationName, string expectedDuration, string reasonForLeaving, int? payrollReferenceId, DateTime? invoicedDate, int? agencyCompanyId, int? costCentreId, byte? employmentType, bool wantsToLeave, DateTime? onlineTimesheetStartDate, byte? onlineTimesheetAuthorisation, bool isIncludeCv, bool isTimesheetsRequired, bool hasExpenses, byte? workType, byte? checkInOption, bool poNumberChecked, string companyName, string companyContactFirstName, string companyContactLastName, string companyContactJobTitle, string jobDescription, string jobDescriptionHtml, int? parentPlacementId, int? companyDepartmentId, string companyDepartmentName, byte workCapacity, int? industryListItemId, int? businessTypeListItemId, int? paymentCurrencyId, int? chargeCurrencyId, int? jobReasonListItemId, int? careerLevelListItemId, int? locationId, int? countryId, byte? businessSector, bool isFixedTermContract, string unlinkedAddress, decimal? unlinkedPayment, byte? unlinkedPaymentInterval, int? jobFunctionListItemId, byte? defaultChargeInterval, int? employmentTypeListItemId, int? employmentTypeTableId, int? employmentTypeRecordId, byte documentEncryptionVersion, byte documentCompressionVersion, string recordGroupIdList, int? recordSourceId, byte contractOption, int? recordSourceTableId, int? recordSourceRecordId, int? recordSourceMediaChanelId, DateTime? recordSourceLinkedOnDate, bool removeRecordSourceSource, bool isEnabledForTimesheets, int? accountingEntityId, byte? workLocationArrangement, string keywordRecordLinkXmlData, string customFieldXmlData, string addressLinkXmlData, string recordOwnerXmlData, string documentXmlData, string bookingRateXmlData, string workShiftXmlData, string splitFeeXmlData, string rebateStageXmlData, int? autoGenerateComplianceJobId, string profile, string profileHtml);
        /// <summary>
        /// Updates the placements charge interval
        /// </summary>
        /// <param name="placementId">Placement Id</param>
        /// <param name="modifiedUserId">Modified User Id</param>
        /// <param name="chargeInterval">Charge Interval</param>
        /// <returns>True or False depending on whether save was sucessful or not</returns>
        bool UpdateDefaultChargeInterval(int placementId, int modifiedUserId, int chargeInterval);
        /// <summary>
        /// Select the placement record card.
        /// </summary>
        /// <param name="id">The placement identifier.</param>
        /// <returns>A placement record.</returns>
        IPlacementSelectDto SelectRecordCard(int id);
        /// <summary>Updates the Profile for a record.</summary>
        /// <param name="id">The ID of the record to update.</param>
        /// <param name="profileHtml">The job profile html.</param>
        /// <param name="profile">The job profile.</param>
        /// <param name="modifiedUserId">The ID of the user updating the record.</param>
        /// <param name="isAudited">Whether to audit this action.</param>
        /// <param name="auditComment">Audit comment describing the update i.e. 'Profile updated', etc.</param>
        /// <returns>True if successful else false.</returns>
        bool UpdateProfile(int id, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null);

        /// <summary>
        /// Selects the data for the matching PlacementDto based on passed parameters if a required.
        /// </summary>
        /// <remarks>The PlacementDto data has a 3-way relationship. You may supply one of the three main parameters;
        /// jobId, companyId, or personId.</remarks>
        /// <param name="recordType">Placement recordType to filter by.</param>
        /// <param name="companyId">The companyId to match the PlacementDto with, or NULL.</param>
        /// <param name="jobId">The jobId to match the PlacementDto with, or NULL.</param>
        /// <param name="companyContactId">The companyContactId to match the PlacementDto with, or NULL.</param>
        /// <param name="personId">The personId to match the PlacementDto with, or NULL.</param>
        /// <param name="includeLinkedContact">if set to <c>true</c> [include linked contact].</param>
        /// <param name="openOnly">True to only select an open job, otherwise false.</param>
        /// <param name="filledByUserId">The user the Placement will be selected from - defaulted to the logged in user.</param>
        /// <param name="ownerUserId">The owner user id.</param>
        /// <param name="needAmending">Flag asking if this is a amending request.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="auditSinceDateTime">The audit since date time.</param>
        /// <returns>Returns a PlacementDto object populated with the matching record data. In the case of an Execute method this
        ///  will be a PlacementDto collection containing all of the matching records, while in the case of the ExecuteFirst method
        ///  it will be just the first matching result or NULL. Records are returned by privilege, i.e. if User owns the record
        ///  it is returned, else object teams and user links are validated.</returns>
        ICollection<IPlacementSelectDto> Select(byte? recordType, int? companyId, int? jobId, int? companyContactId, int? personId, bool includeLinkedContact, bool openOnly, int? filledByUserId, int? ownerUserId, bool needAmending, int? currencyId = null, DateTime? auditSinceDateTime = null);
}
}
