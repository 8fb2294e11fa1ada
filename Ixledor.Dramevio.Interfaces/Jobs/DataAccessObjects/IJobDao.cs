using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobDao : IBaseDataAccessObject<IJobDto>
    {
            /// <summary>
        /// Sent as the UpdateValue flag by UpdateDates only, so it controls whether that procedure
        /// also refreshes the estimated value. It defaults to true, and because it is instance
        /// state, a caller that clears it affects every later UpdateDates call on the same JobDao
        /// until it is set back.
        /// </summary>
        bool IsEstimatedValueUpdated { get; set; }
        /// <summary>
        /// Selects a single record of data based on ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns></returns>
        IJobSelectDto SelectFirst(int id, int? currencyId, bool isApi = false);
        /// <summary>
        /// Broad job search with optional filters and paging. Every nullable argument is sent
        /// as-is, so null means the procedure applies no value for that filter.
        /// </summary>
        ICollection<IJobSelectDto> Select(int? companyId, int? companyContactId, bool openOnly, byte? workType, int? ownerUserId, bool needAmending, int? assignedPersonId, DateTime? createdFromDate, DateTime? createdToDate, int? agencyCompanyId, int? currencyId = null, bool includeLive = true, bool includeClosed = true, DateTime? auditSinceDateTime = null, int? startRow = null, int? endRow = null);
        /// <summary>
        /// Takes the same filters as Select plus the work-type include flags, but returns one
        /// scalar string of ids instead of rows. The caller must parse that string.
        /// </summary>
        string SelectIds(int? companyId, int? companyContactId, bool openOnly, byte? workType, int? ownerUserId, bool needAmending, int? assignedPersonId, DateTime? createdFromDate, DateTime? createdToDate, int? agencyCompanyId, int? currencyId = null, bool includeLive = true, bool includeClosed = true, bool includePermanent = true, bool includeContract = true, bool includeTemporary = true, DateTime? auditSinceDateTime = null);
        /// <summary>
        /// workTypes is passed as a single string, not a typed list, so its format must match what
        /// ip_JobAdvancedFindSelect parses.
        /// </summary>
        ICollection<IJobSelectDto> SelectAdvancedFind(string searchText, bool? activeState, string workTypes, int? associatedUserId, bool includeAssociatedUserOwner, bool includeAssociatedUserCreator, bool includeAssociatedUserProcurer);
        /// <summary>
        /// idList is a single string of ids whose format must match what ip_JobBasicSelect expects.
        /// isActive is a plain bool, so there is no "either" option here.
        /// </summary>
        ICollection<IJobSelectDto> SelectBasic(string idList, int? companyContactId, int? companyId, bool isActive, int? ownerUserId);
        /// <summary>
        /// API paging select. Its defaults are sortColumn 11 and sortOrder 2, and the meaning of
        /// those numbers is defined by api_JobBasicPagedSelect.
        /// </summary>
        ICollection<IJobSelectDto> SelectApiBasicPaged(int? statusListItemId, int? startRow = null, int? endRow = null, DateTime? fromDate = null, int sortColumn = 11, byte sortOrder = 2);
        /// <summary>
        /// submissionLevels and statusIdList are passed as delimited strings. activeStatus is a
        /// byte whose values are interpreted by the procedure.
        /// </summary>
        ICollection<ISubmissionEmailApplicantSelectDto> SelectApplicantEmailSubmissions(int jobId, string submissionLevels, byte activeStatus, string statusIdList);
        /// <summary>
        /// Selects a Cv Submission posting for the given job id
        /// </summary>
        ICvSubmissionPostingDataSelectDto SelectCvDraftSubmissionForJob(int jobId);
        /// <summary>
        /// Selects job for the provided scenario record
        /// </summary>
        ICollection<IJobSelectDto> SelectForScenario(int tableId, int recordId);
        /// <summary>
        /// Selects all jobs where the specified submission person became submitted
        /// </summary>
        /// <param name="personSubmissionId">The person submission id</param>
        /// <returns></returns>
        ICollection<IJobSelectDto> SelectForMarketedSubmission(int personSubmissionId);
        /// <summary>
        /// Gets a collection of people associated to a vacancy
        /// </summary>
        ICollection<IJobPersonSelectDto> SelectAssociatedPerson(int jobId, int userId, bool activeOnly, string excludeLevels, bool excludePlacements);
        /// <summary>
        /// Returns a business object containing statistics about the job record
        /// </summary>
        IJobRecordStatistics SelectStatistics(int jobId, int currencyId);
        /// <summary>
        /// Loads the data needed for a job screen under a company. jobId is nullable, so this
        /// method can also be called when there is no existing job, for example while creating one.
        /// </summary>
        IJobDataSelectDto SelectData(int companyId, int? jobId);
        /// <summary>
        /// Updates the Brand of a job
        /// </summary>
        bool UpdateBrand(int jobId, int? brandId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the job additional info
        /// </summary>
        bool JobAdditionalInfoUpdate(int id, int modifiedUserId, int? invoiceCompanyContactId, string purchaseOrderNumber, int? costCentreId, int? chargeCurrencyId, int? paymentCurrencyId, byte checkInOption, int? brandUserGroupId, int? jobReasonListItemId, string jobReference, DateTime? closedDate, byte jobType, string customerReference, string workLocation, int? leadId, int? jobProjectId, int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, DateTime? cvSendExpiryAlertSentDateTime, string workingDetails);
        /// <summary>
        /// Updates a Job record
        /// </summary>
        bool DetailUpdate(int id, int modifiedUserId, DateTime? startDate, DateTime? endDate, string jobTitle, string jobReference, string customerReference, int numberRequired, string workLocation, string workingDetails, DateTime? expiryDate, byte jobType, int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, DateTime? cvSendExpiryAlertSentDateTime, bool isHotJob, byte workType, byte checkInOption, bool poNumberRequired, string purchaseOrderNumber, decimal? yearsExperience, int? referenceMonths, int? referenceNumber, byte workCapacity);
        /// <summary>
        /// Updates the main working for contact on a job
        /// </summary>
        bool UpdateWorkingForContact(int jobId, int modifiedUserId, int? contactId);
        /// <summary>
        /// Updates the main contact on a job
        /// </summary>
        bool UpdateMainContact(int jobId, int modifiedUserId, int? contactId);
        ICollection<IJobSelectDto> SelectJobList(int? companyId, int? companyContactId, bool includeClosed, bool includeLive, bool includePermanent, bool includeContract, bool includeTemporary, int? startRow, int? endRow, int? currencyId);
        /// <summary>
        /// Updates the Invoice contact of a job
        /// </summary>
        bool UpdateInvoiceContact(int jobId, int modifiedUserId, int? contactId);
        /// <summary>
        /// Updates the location of the job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="locationId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        bool UpdateLocation(int jobId, int locationId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the career level of the job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="careerLevelListItemId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        bool UpdateCareerLevel(int jobId, int? careerLevelListItemId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// The bool argument comes before modifiedUserId here, unlike the other updates. Take care
        /// with positional callers.
        /// </summary>
        bool UpdatePurchaseOrderNumber(int jobId, bool isPoNumberRequired, int modifiedUserId, string purchaseOrderNumber);
        bool UpdateRecruitmentProcess(int jobId, int modifiedUserId, string recruitmentProcess);
        /// <summary>
        /// A null trigger level is passed through as-is, leaving its meaning to the procedure.
        /// </summary>
        bool UpdateComplianceTriggerLevel(int jobId, int modifiedUserId, byte? complianceTriggerLevel);
        /// <summary>
        /// Updates the Job Function of the job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="jobFunctionListItemId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        bool UpdateJobFunction(int jobId, int? jobFunctionListItemId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the job reason of the job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="jobReasonListItemId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        bool UpdateJobReason(int jobId, int? jobReasonListItemId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the customer reference of a job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="customerReference"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        bool UpdateClientReference(int jobId, string customerReference, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the user who procured a job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="ownerUserId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        bool UpdateProcuredByUser(int jobId, int ownerUserId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the probability of the job
        /// </summary>
        bool UpdateProbability(int jobId, decimal? probability, int modifiedUserId, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// This is the only update that sends IsEstimatedValueUpdated. Set that property to false
        /// before calling to stop the procedure from recomputing the value.
        /// </summary>
        bool UpdateDates(int jobId, DateTime? startDate, DateTime? endDate, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the reference requirements of the Job
        /// </summary>
        bool UpdateReferences(int jobId, int? referenceMonths, int? referenceNumber, int modifiedUserId, bool isAudited, string auditComment);
        bool UpdateCvDeadline(int jobId, int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, int modifiedUserId, bool isAudited, string auditComment);
        bool UpdateCountry(int jobId, int countryId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Updates the payment and charge currencies of a job
        /// </summary>
        bool UpdateCurrency(int jobId, int modifiedUserId, int paymentCurrencyId, int chargeCurrencyId);
        /// <summary>
        /// Gets collection of people email recipients from the given job id
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        ICollection<IJobEmailRecipientSelectDto> SelectEmailRecipientsForJob(int jobId);
        /// <summary>
        /// Gets collection of submission people to email from the given job id
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        ICollection<IJobEmailRecipientSelectDto> SelectSubmissionPeopleToEmail(int jobId);
        /// <summary>
        /// Both arguments are nullable and passed through; the procedure decides what a missing job
        /// or user means.
        /// </summary>
        IPersonSubmissionBulkSendDataSelectDto BulkSendDataSelect(int? jobId, int? userId);
        /// <summary>
        /// updates the job record as a hot job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="isHotJob"></param>
        /// <returns></returns>
        bool UpdateHotJobStatus(int jobId, bool isHotJob);
        /// <summary>
        /// modifiedUserId is nullable here, so a job type change can be sent without a modifying
        /// user.
        /// </summary>
        bool UpdateJobType(int jobId, byte jobType, int? modifiedUserId);
        /// <summary>
        /// Neither this nor UpdateRoles sends a modifying user.
        /// </summary>
        bool UpdateWorkCapacity(int id, byte workCapacity);
        bool UpdateWorkArrangement(int id, int userId, byte? workArrangement);
        bool UpdateRoles(int id, int numberRequired);
        IJobActivityDataSelectDto SelectActivityData(int jobId, int? personId);
        /// <summary>
        /// Record-card lookup by id only. It sends no currency or user parameter, unlike
        /// SelectFirst.
        /// </summary>
        IJobSelectDto SelectRecordCard(int id);
        /// <summary>
        /// With recalculate true, the procedure is asked to recompute rather than just read. The
        /// result is read as a decimal scalar in the currency given, or in the procedure's own
        /// choice when currencyId is null.
        /// </summary>
        decimal GetEstimatedValue(int jobId, int? currencyId, bool recalculate);
        /// <summary>
        /// Updates the status of the record.
        /// </summary>
        bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment);
        bool UpdateDefaultChargeInterval(int jobId, int modifiedUserId, int chargeInterval);
        IJobBulkEntryDataSelectDto SelectBulkEntryData(int companyId);
        bool UpdateAccountingEntity(int jobId, int? accountingEntityId, int modifiedUserId);
        /// <summary>
        /// Bulk-import insert that also carries audit timestamps and related data as XML strings.
        /// It returns the new id from ip_JobSuperInsert's scalar, and there is no positive-id check
        /// here.
        /// </summary>
        int SuperInsert(int createdUserId, DateTime? createdDateTime, int? modifiedUserId, DateTime? modifiedDateTime, int companyId, int companyContactId, int? workingForCompanyContactId, int? invoiceCompanyContactId, int? jobReasonListItemId, int? costCentreId, int? brandUserGroupId, DateTime? startDate, DateTime? endDate, DateTime? closedDate, string jobTitle, int? statusListItemId, string jobReference, string customerReference, int numberRequired, string workLocation, string workingDetails, DateTime? expiryDate, int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, DateTime? cvSendExpiryAlertSentDateTime, bool isHotJob, byte workType, byte? checkInOption, bool poNumberRequired, int? leadId, string purchaseOrderNumber, int? jobProjectId, decimal? yearsExperience, int? countryId, int? referenceMonths, int? referenceNumber, byte workCapacity, int? careerLevelListItemId, int? jobFunctionListItemId, int? ownerUserId, bool isNegotiable, int? locationId, byte jobType, int? chargeCurrencyId, int? paymentCurrencyId, decimal? probability, bool isFixedTermContract, byte? defaultChargeInterval, byte documentEncryptionVersion, byte documentCompressionVersion, string recordGroupIdList, string recruitmentProcess, int? accountingEntityId, byte? workLocationArrangement, string keywordRecordLinkXmlData, string customFieldXmlData, string addressLinkXmlData, string recordSourceXmlData, string recordOwnerXmlData, string documentXmlData, string bookingRateXmlData, string workShiftXmlData, string jobDescriptionXmlData, string jobDescriptionDocumentXmlData, string splitFeeXmlData, string rebateStageXmlData, string retainedJobFeesXmlData, string profile, string profileHtml);
        /// <summary>
        /// maxRows may be null, leaving the row limit to the procedure.
        /// </summary>
        ICollection<IJobSelectDto> SelectJobSuggested(int? personId, int? companyId, int? contactId, byte requiredSubmissionLevel, bool includeTeam, int? maxRows);
        /// <summary>
        /// isAudited and auditComment are accepted but never sent, so they have no effect on this
        /// call.
        /// </summary>
        bool UpdateProfile(int id, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// Updates the status of a job
        /// </summary>
        bool UpdateStatus(int jobId, int? statusListItemId, int modifiedUserId, bool isAudited, string auditComment);
        bool UpdateConfigOptions(int jobId, int modifiedUserId, string configOptions);
}
}
