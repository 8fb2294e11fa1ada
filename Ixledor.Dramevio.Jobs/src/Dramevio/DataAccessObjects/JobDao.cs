/*
 * Reads and writes job records through stored procedures. Each method builds a list of named input
 * DataParameters and passes it, with a procedure name, to one base-class helper: ExecuteFirst maps
 * the first row, Execute maps all rows, ExecuteScalar reads one value, and ExecuteNonQuery runs a
 * write and returns a bool. Many selects read the current user's id from
 * StaticUserProxy.UserProxy.User while building their parameters, so that user must be set before
 * they are called. The only instance state is IsEstimatedValueUpdated, which UpdateDates sends.
 * Delete instead uses the base class's CurrentUserId. The other methods do not depend on each
 * other or on call order.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using System;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    ///   Provides details of JobDao
    /// </summary>
    public class JobDao : Ixledor.Common.DataProxies.BaseDataAccessObject<IJobDto, JobDto>, IJobDao
    {

        /// <summary>
        /// Sent as the UpdateValue flag by UpdateDates only, so it controls whether that procedure
        /// also refreshes the estimated value. It defaults to true, and because it is instance
        /// state, a caller that clears it affects every later UpdateDates call on the same JobDao
        /// until it is set back.
        /// </summary>
        public bool IsEstimatedValueUpdated { get; set; } = true;

        /// <summary>
        ///   Initializes a new instance of the JobDao class
        /// </summary>
        public JobDao(IDataProxy dataProxy = null, int? userId = null)
            : base(dataProxy, userId)
        {
        }

        /// <summary>
        /// Selects a single record of data based on ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns></returns>
        public IJobSelectDto SelectFirst(int id, int? currencyId, bool isApi = false)
        {
            // CurrencyId may be null and is passed through unchanged. The stored procedure decides
            // what a missing currency means for the returned values.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
			};

            // API callers skip the UserId parameter, so the procedure gets no current-user context
            // for them. Any other caller needs StaticUserProxy.UserProxy.User to be populated, or
            // reading User.Id fails before the query runs.
            if(!isApi)
            {
                // The user id comes from the static user proxy, not a parameter of this method. On
                // paths where isApi is false, it must be set up before this method is called.
                parameters.Add(new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id,
                    ParameterDirection.Input));
            }
            // ExecuteFirst maps only the first row returned by ip_JobSingleRecordSelect to a
            // JobSelectDto and exposes it as IJobSelectDto.
            return ExecuteFirst<IJobSelectDto, JobSelectDto>("ip_JobSingleRecordSelect", parameters);
        }

        /// <summary>
        /// Loads the data needed for a job screen under a company. jobId is nullable, so this
        /// method can also be called when there is no existing job, for example while creating one.
        /// </summary>
        public IJobDataSelectDto SelectData(int companyId, int? jobId)
        {
            // CompanyId is always sent and JobId may be null. UserId is read from the static user
            // proxy while this list is built, so a missing current user fails here before any
            // database call.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };
            // Only the first row of ip_JobDataSelect is mapped, into a JobDataSelectDto. That is a
            // separate DTO type from the IJobSelectDto that SelectFirst and SelectRecordCard
            // return, so the two kinds of screen data are not interchangeable.
            return ExecuteFirst<IJobDataSelectDto, JobDataSelectDto>("ip_JobDataSelect", parameters);
        }

        /// <summary>
        /// Record-card lookup by id only. It sends no currency or user parameter, unlike
        /// SelectFirst.
        /// </summary>
        public IJobSelectDto SelectRecordCard(int id)
        {
            // The single key parameter is named Id, as in SelectFirst, not JobId as in
            // SelectStatistics and SelectActivityData. A caller needs only the job id, with no
            // signed-in user.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input)
			};
            // The result uses the same IJobSelectDto and JobSelectDto pair as SelectFirst. A
            // change to how that DTO is mapped therefore affects both the record-card read and the
            // full single-record read.
            return ExecuteFirst<IJobSelectDto, JobSelectDto>("ip_JobRecordCardSelect", parameters);
        }


        /// <summary>
        /// workTypes is passed as a single string, not a typed list, so its format must match what
        /// ip_JobAdvancedFindSelect parses.
        /// </summary>
        public ICollection<IJobSelectDto> SelectAdvancedFind(string searchText, bool? activeState, string workTypes, int? associatedUserId, bool includeAssociatedUserOwner, bool includeAssociatedUserCreator, bool includeAssociatedUserProcurer)
        {
            // The three include flags are plain bools, so each is always sent as true or false.
            // activeState and associatedUserId can be null, and searchText is passed exactly as
            // given. The current user's id from the static proxy is added last.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("SearchText", searchText, ParameterDirection.Input),
				new DataParameter("ActiveState", activeState, ParameterDirection.Input),
				new DataParameter("WorkTypes", workTypes, ParameterDirection.Input),
				new DataParameter("AssociatedUserId", associatedUserId, ParameterDirection.Input),
				new DataParameter("IncludeAssociatedUserOwner", includeAssociatedUserOwner, ParameterDirection.Input),
				new DataParameter("IncludeAssociatedUserCreator", includeAssociatedUserCreator, ParameterDirection.Input),
				new DataParameter("IncludeAssociatedUserProcurer", includeAssociatedUserProcurer, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
			};
            // Execute maps every returned row to a JobSelectDto and returns them as a collection
            // of IJobSelectDto. Select, SelectBasic and the other job list queries here return the
            // same shape.
            return Execute<IJobSelectDto, JobSelectDto>("ip_JobAdvancedFindSelect", parameters);
        }

        /// <summary>
        /// Broad job search with optional filters and paging. Every nullable argument is sent
        /// as-is, so null means the procedure applies no value for that filter.
        /// </summary>
        public ICollection<IJobSelectDto> Select(int? companyId, int? companyContactId, bool openOnly, byte? workType, int? ownerUserId, bool needAmending, int? assignedPersonId, DateTime? createdFromDate, DateTime? createdToDate, int? agencyCompanyId, int? currencyId = null, bool includeLive = true, bool includeClosed = true, DateTime? auditSinceDateTime = null, int? startRow = null, int? endRow = null)
        {
            // These names match the list in SelectIds, except that this one adds StartRow and
            // EndRow for paging and lacks the IncludePermanent, IncludeContract and
            // IncludeTemporary flags. A filter added to one list is not picked up by the other.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
				new DataParameter("OpenOnly", openOnly, ParameterDirection.Input),
				new DataParameter("WorkType", workType, ParameterDirection.Input),
				new DataParameter("OwnerUserId", ownerUserId, ParameterDirection.Input),
				new DataParameter("NeedAmending", needAmending, ParameterDirection.Input),
				new DataParameter("AssignedPersonId", assignedPersonId, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("CreatedFromDate", createdFromDate, ParameterDirection.Input),
				new DataParameter("CreatedToDate", createdToDate, ParameterDirection.Input),
				new DataParameter("AgencyCompanyId", agencyCompanyId, ParameterDirection.Input),
                new DataParameter("AuditSinceDateTime", auditSinceDateTime, ParameterDirection.Input),
				new DataParameter("IncludeLive", includeLive, ParameterDirection.Input),
				new DataParameter("IncludeClosed", includeClosed, ParameterDirection.Input),
				new DataParameter("StartRow", startRow, ParameterDirection.Input),
				new DataParameter("EndRow", endRow, ParameterDirection.Input),
				new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
			};
            // Every row returned is mapped to a JobSelectDto. When startRow and endRow are both
            // null, no page bounds are passed, and the number of rows is left entirely to
            // ip_JobSelect.
            return Execute<IJobSelectDto, JobSelectDto>("ip_JobSelect", parameters);
        }

        /// <summary>
        /// Takes the same filters as Select plus the work-type include flags, but returns one
        /// scalar string of ids instead of rows. The caller must parse that string.
        /// </summary>
        public string SelectIds(int? companyId, int? companyContactId, bool openOnly, byte? workType, int? ownerUserId, bool needAmending, int? assignedPersonId, DateTime? createdFromDate,
            DateTime? createdToDate, int? agencyCompanyId, int? currencyId = null, bool includeLive = true, bool includeClosed = true, bool includePermanent = true, bool includeContract = true,
            bool includeTemporary = true, DateTime? auditSinceDateTime = null)
        {
            // With only the required arguments supplied, all five include flags default to true
            // and are sent that way. currencyId and auditSinceDateTime default to null. The
            // current user's id is read from the static proxy, as in Select.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
				new DataParameter("OpenOnly", openOnly, ParameterDirection.Input),
				new DataParameter("WorkType", workType, ParameterDirection.Input),
				new DataParameter("OwnerUserId", ownerUserId, ParameterDirection.Input),
				new DataParameter("NeedAmending", needAmending, ParameterDirection.Input),
				new DataParameter("AssignedPersonId", assignedPersonId, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("CreatedFromDate", createdFromDate, ParameterDirection.Input),
				new DataParameter("CreatedToDate", createdToDate, ParameterDirection.Input),
				new DataParameter("AgencyCompanyId", agencyCompanyId, ParameterDirection.Input),
				new DataParameter("AuditSinceDateTime", auditSinceDateTime, ParameterDirection.Input),
				new DataParameter("IncludeLive", includeLive, ParameterDirection.Input),
				new DataParameter("IncludeClosed", includeClosed, ParameterDirection.Input),
                new DataParameter("IncludePermanent", includePermanent, ParameterDirection.Input),
                new DataParameter("IncludeContract", includeContract, ParameterDirection.Input),
                new DataParameter("IncludeTemporary", includeTemporary, ParameterDirection.Input),
				new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
			};
            // ExecuteScalar<string> reads the first column of the first row. Any further rows or
            // columns from ip_JobIdsSelect are ignored.
            return ExecuteScalar<string>("ip_JobIdsSelect", parameters);
        }

        /// <summary>
        /// Selects a collection of JobSelectDtos for a person selection
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="personId"></param>
        /// <returns></returns>
        public ICollection<IJobSelectDto> SelectJobBasicForInterviewScenario(int userId, int? personId, int? contactId)
        {
            // Unlike most selects here, userId is an argument rather than a value read from the
            // static user proxy, so this method can run without a populated current user. personId
            // and contactId may each be null and are passed through.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("UserId", userId, ParameterDirection.Input),
				new DataParameter("PersonId", personId, ParameterDirection.Input),
                new DataParameter("ContactId", contactId, ParameterDirection.Input)
			};
            // The rows from ip_JobBasicForInterviewScenarioSelect are mapped to JobSelectDto. Any
            // choice between person and contact is made inside the procedure, not in this method.
            return Execute<IJobSelectDto, JobSelectDto>("ip_JobBasicForInterviewScenarioSelect", parameters);
        }

        /// <summary>
        /// Selects all jobs where the specified submission person became submitted
        /// </summary>
        /// <param name="personSubmissionId">The person submission id</param>
        /// <returns></returns>
        public ICollection<IJobSelectDto> SelectForMarketedSubmission(int personSubmissionId)
        {
            // Only the submission id is sent. No user id is attached, so this layer does not
            // narrow the result by the signed-in user.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
                new DataParameter("PersonSubmissionId", personSubmissionId, ParameterDirection.Input)
			};
            // Each row from ip_JobForMarketedSubmissionSelect becomes a JobSelectDto in the
            // returned collection.
            return Execute<IJobSelectDto, JobSelectDto>("ip_JobForMarketedSubmissionSelect", parameters);
        }

        /// <summary>
        /// idList is a single string of ids whose format must match what ip_JobBasicSelect expects.
        /// isActive is a plain bool, so there is no "either" option here.
        /// </summary>
        public ICollection<IJobSelectDto> SelectBasic(string idList, int? companyContactId, int? companyId, bool isActive, int? ownerUserId)
        {
            // The method takes companyContactId before companyId, which is the reverse of the
            // order in Select. Positional callers must follow this signature, not Select's, or the
            // two ids are swapped without any error.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("IdList", idList, ParameterDirection.Input),
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
				new DataParameter("IsActive", isActive, ParameterDirection.Input),
				new DataParameter("OwnerUserId", ownerUserId, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
			};
            // The returned IJobSelectDto rows are scoped by the UserId read from the static user
            // proxy in the list above.
            return Execute<IJobSelectDto, JobSelectDto>("ip_JobBasicSelect", parameters);
        }

        /// <summary>
        /// API paging select. Its defaults are sortColumn 11 and sortOrder 2, and the meaning of
        /// those numbers is defined by api_JobBasicPagedSelect.
        /// </summary>
        public ICollection<IJobSelectDto> SelectApiBasicPaged(int? statusListItemId, int? startRow = null, int? endRow = null
            , DateTime? fromDate = null, int sortColumn = 11, byte sortOrder = 2)
        {
            // No UserId is sent, so results are not scoped by the current user context.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
				new DataParameter("StartRow", startRow, ParameterDirection.Input),
				new DataParameter("EndRow", endRow, ParameterDirection.Input),
				new DataParameter("FromDate", fromDate, ParameterDirection.Input),
				new DataParameter("SortColumn", sortColumn, ParameterDirection.Input),
				new DataParameter("SortOrder", sortOrder, ParameterDirection.Input)
			};
            // This uses the api_ procedure, not an ip_ one.
            return Execute<IJobSelectDto, JobSelectDto>("api_JobBasicPagedSelect", parameters);
        }

        /// <summary>
        /// submissionLevels and statusIdList are passed as delimited strings. activeStatus is a
        /// byte whose values are interpreted by the procedure.
        /// </summary>
        public ICollection<ISubmissionEmailApplicantSelectDto> SelectApplicantEmailSubmissions(int jobId, string submissionLevels,
            byte activeStatus, string statusIdList)
        {
            // jobId and activeStatus are non-nullable, so a value is always sent for both. The two
            // delimited strings may be null and are passed as given.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("SubmissionLevels", submissionLevels, ParameterDirection.Input),
				new DataParameter("ActiveStatus", activeStatus, ParameterDirection.Input),
				new DataParameter("StatusIdList", statusIdList, ParameterDirection.Input)
			};
            // Unlike the job queries, rows are mapped to SubmissionEmailApplicantSelectDto, one
            // object for each returned row.
            return Execute<ISubmissionEmailApplicantSelectDto, SubmissionEmailApplicantSelectDto>("ip_JobSubmissionEmailApplicantsSelect", parameters);
        }

        /// <summary>
        /// Selects job for the provided scenario record
        /// </summary>
        public ICollection<IJobSelectDto> SelectForScenario(int tableId, int recordId)
        {
            // tableId and recordId together identify the scenario record. Neither is nullable, and
            // no user id is sent.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("TableId", tableId, ParameterDirection.Input),
				new DataParameter("RecordId", recordId, ParameterDirection.Input)
			};
            // The result is a collection, so more than one job can come back for a single scenario
            // record.
            return Execute<IJobSelectDto, JobSelectDto>("ip_JobForScenarioSelect", parameters);
        }

        /// <summary>
        /// Gets a collection of people associated to a vacancy
        /// </summary>
        public ICollection<IJobPersonSelectDto> SelectAssociatedPerson(int jobId, int userId, bool activeOnly,
            string excludeLevels, bool excludePlacements)
        {
            // userId is passed in as an argument here instead of being read from the static user
            // proxy. excludeLevels is a single string whose format is set by
            // ip_JobAssociatedPersonSelect. Both bool flags are always sent.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("UserId", userId, ParameterDirection.Input),
				new DataParameter("ActiveOnly", activeOnly, ParameterDirection.Input),
				new DataParameter("ExcludeLevels", excludeLevels, ParameterDirection.Input),
				new DataParameter("ExcludePlacements", excludePlacements, ParameterDirection.Input)
			};
            // Rows are mapped to JobPersonSelectDto, a person-focused DTO, not the job DTO that
            // the other list selects use.
            return Execute<IJobPersonSelectDto, JobPersonSelectDto>("ip_JobAssociatedPersonSelect", parameters);
        }

        /// <summary>
        /// Returns a business object containing statistics about the job record
        /// </summary>
        public IJobRecordStatistics SelectStatistics(int jobId, int currencyId)
        {
            // currencyId is a plain int here, unlike SelectFirst's nullable one, so a caller must
            // always supply a currency for the statistics.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
			};
            // ExecuteFirst maps the first row into JobRecordStatistics, a business object rather
            // than a DTO, and returns it as IJobRecordStatistics.
            return ExecuteFirst<IJobRecordStatistics, JobRecordStatistics>("ip_JobRecordStatisticsSelect", parameters);
        }

        /// <summary>
        /// Updates the location of the job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="locationId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        public bool UpdateLocation(int jobId, int locationId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // Several single-field updates share this shape: Id, the new value, ModifiedUserId,
            // isAudited and AuditComment. In each of them the audit flag name starts with a
            // lowercase i, and the key is named Id, not JobId.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("LocationId", locationId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // The bool is whatever the base ExecuteNonQuery reports for ip_JobLocationUpdate. This
            // method performs no check of its own.
            return ExecuteNonQuery("ip_JobLocationUpdate", parameters);
        }

        /// <summary>
        /// Updates the job additional info
        /// </summary>
        [Obsolete("Obsolete and unused")]
        public bool JobAdditionalInfoUpdate(int id, int modifiedUserId, int? invoiceCompanyContactId, string purchaseOrderNumber, int? costCentreId, int? chargeCurrencyId, int? paymentCurrencyId, byte checkInOption, int? brandUserGroupId, int? jobReasonListItemId, string jobReference, DateTime? closedDate, byte jobType, string customerReference, string workLocation, int? leadId, int? jobProjectId, int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, DateTime? cvSendExpiryAlertSentDateTime, string workingDetails)
        {
            // Unlike DetailUpdate, this list sends the invoice contact, cost centre, both
            // currencies, brand user group, job reason, closed date, lead and project. It sends no
            // start date, end date, job title or number required.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("InvoiceCompanyContactId", invoiceCompanyContactId, ParameterDirection.Input),
				new DataParameter("PurchaseOrderNumber", purchaseOrderNumber, ParameterDirection.Input),
				new DataParameter("CostCentreId", costCentreId, ParameterDirection.Input),
				new DataParameter("ChargeCurrencyId", chargeCurrencyId, ParameterDirection.Input),
				new DataParameter("PaymentCurrencyId", paymentCurrencyId, ParameterDirection.Input),
				new DataParameter("CheckInOption", checkInOption, ParameterDirection.Input),
				new DataParameter("BrandUserGroupId", brandUserGroupId, ParameterDirection.Input),
				new DataParameter("JobReasonListItemId", jobReasonListItemId, ParameterDirection.Input),
				new DataParameter("JobReference", jobReference, ParameterDirection.Input),
				new DataParameter("ClosedDate", closedDate, ParameterDirection.Input),
				new DataParameter("JobType", jobType, ParameterDirection.Input),
				new DataParameter("CustomerReference", customerReference, ParameterDirection.Input),
				new DataParameter("WorkLocation", workLocation, ParameterDirection.Input),
				new DataParameter("LeadId", leadId, ParameterDirection.Input),
				new DataParameter("JobProjectId", jobProjectId, ParameterDirection.Input),
				new DataParameter("MaximumNumberOfCvsToSend", maximumNumberOfCvsToSend, ParameterDirection.Input),
				new DataParameter("CvSendDeadlineDateTime", cvSendDeadlineDateTime, ParameterDirection.Input),
				new DataParameter("CvSendExpiryAlertSentDateTime", cvSendExpiryAlertSentDateTime, ParameterDirection.Input),
				new DataParameter("WorkingDetails", workingDetails, ParameterDirection.Input)
			};
            // The result comes straight from the base ExecuteNonQuery. The Obsolete attribute only
            // marks the method, and it still runs in full when called.
            return ExecuteNonQuery("ip_JobAdditionalInfoUpdate", parameters);
        }



        /// <summary>
        /// Updates the career level of the job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="careerLevelListItemId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        public bool UpdateCareerLevel(int jobId, int? careerLevelListItemId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // careerLevelListItemId is nullable, so a null can reach ip_JobCareerLevelUpdate. What
            // the procedure does with null is decided there.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("CareerLevelListItemId", careerLevelListItemId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for the career-level update.
            return ExecuteNonQuery("ip_JobCareerLevelUpdate", parameters);
        }

        /// <summary>
        /// The bool argument comes before modifiedUserId here, unlike the other updates. Take care
        /// with positional callers.
        /// </summary>
        public bool UpdatePurchaseOrderNumber(int jobId, bool isPoNumberRequired, int modifiedUserId, string purchaseOrderNumber)
        {
            // isPoNumberRequired is sent under the name PoNumberRequired, the same name Insert,
            // Update and DetailUpdate use for that flag. No audit flag or comment is sent here.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("PurchaseOrderNumber", purchaseOrderNumber, ParameterDirection.Input),
				new DataParameter("PoNumberRequired", isPoNumberRequired, ParameterDirection.Input)
			};
            // The bool comes from the base ExecuteNonQuery for ip_JobPurchaseOrderNumberUpdate.
            return ExecuteNonQuery("ip_JobPurchaseOrderNumberUpdate", parameters);
        }

        /// <summary>
        /// Sets the free-text recruitment process without audit parameters. Insert and SuperInsert
        /// send RecruitmentProcess when a job is created, but Update does not. Of the update
        /// methods here, only this one changes it on an existing job.
        /// </summary>
        public bool UpdateRecruitmentProcess(int jobId, int modifiedUserId, string recruitmentProcess)
        {
            // There are three inputs only: the job id, the modifying user and the text, which may
            // be null.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("RecruitmentProcess", recruitmentProcess, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for the recruitment-process update.
            return ExecuteNonQuery("ip_JobRecruitmentProcessUpdate", parameters);
        }

        /// <summary>
        /// A null trigger level is passed through as-is, leaving its meaning to the procedure.
        /// </summary>
        public bool UpdateComplianceTriggerLevel(int jobId, int modifiedUserId, byte? complianceTriggerLevel)
        {
            // The value is sent under the shorter name TriggerLevel, while Insert sends the same
            // setting as ComplianceTriggerLevel. Update sends neither.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("TriggerLevel", complianceTriggerLevel, ParameterDirection.Input)
			};
            // The result is the base ExecuteNonQuery bool for ip_JobComplianceTriggerLevelUpdate.
            return ExecuteNonQuery("ip_JobComplianceTriggerLevelUpdate", parameters);
        }

        /// <summary>
        /// Updates the Job Function of the job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="jobFunctionListItemId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        public bool UpdateJobFunction(int jobId, int? jobFunctionListItemId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // This follows the same five-parameter shape as UpdateLocation, with a nullable list
            // item id for the job function.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("JobFunctionListItemId", jobFunctionListItemId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // After a job is inserted, this method and Update are the two paths in this class that
            // send JobFunctionListItemId.
            return ExecuteNonQuery("ip_JobJobFunctionUpdate", parameters);
        }

        /// <summary>
        /// Updates the job reason of the job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="jobReasonListItemId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        public bool UpdateJobReason(int jobId, int? jobReasonListItemId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // JobReasonListItemId is also written by Insert, Update, SuperInsert and
            // JobAdditionalInfoUpdate. This method sends only the reason together with the audit
            // pair.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("JobReasonListItemId", jobReasonListItemId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for ip_JobJobReasonUpdate.
            return ExecuteNonQuery("ip_JobJobReasonUpdate", parameters);
        }

        /// <summary>
        /// Updates the customer reference of a job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="customerReference"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        public bool UpdateClientReference(int jobId, string customerReference, int modifiedUserId, bool isAudited, string auditComment)
        {
            // The method speaks of a client reference, but the value is sent as CustomerReference,
            // the same parameter name that DetailUpdate, Insert and Update use.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("CustomerReference", customerReference, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // The bool comes from the base ExecuteNonQuery for ip_JobClientReferenceUpdate.
            return ExecuteNonQuery("ip_JobClientReferenceUpdate", parameters);
        }

        /// <summary>
        /// Updates the user who procured a job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="ownerUserId"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="isAudited"></param>
        /// <param name="auditComment"></param>
        /// <returns></returns>
        public bool UpdateProcuredByUser(int jobId, int ownerUserId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // The method and procedure speak of the procuring user, but the argument is
            // ownerUserId and is sent as OwnerUserId, the name that Insert and Update also use. It
            // is a required int here.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("OwnerUserId", ownerUserId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for the procured-by update.
            return ExecuteNonQuery("ip_JobProcuredByUserUpdate", parameters);
        }

        /// <summary>
        /// Updates the probability of the job
        /// </summary>
        public bool UpdateProbability(int jobId, decimal? probability, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            // isAudited defaults to false and auditComment to null, so a call that supplies only
            // the id, probability and user sends an unaudited change. probability is a nullable
            // decimal and may be sent as null.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("Probability", probability, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for ip_JobProbabilityUpdate.
            return ExecuteNonQuery("ip_JobProbabilityUpdate", parameters);
        }

        /// <summary>
        /// This is the only update that sends IsEstimatedValueUpdated. Set that property to false
        /// before calling to stop the procedure from recomputing the value.
        /// </summary>
        public bool UpdateDates(int jobId, DateTime? startDate, DateTime? endDate, int modifiedUserId, bool isAudited, string auditComment)
        {
            // UpdateValue is read from IsEstimatedValueUpdated when this list is built, so the
            // property's value at the moment of the call is what the procedure receives. Changing
            // it afterwards does not affect a call already made.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("StartDate", startDate, ParameterDirection.Input),
				new DataParameter("EndDate", endDate, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input),
                new DataParameter("UpdateValue", IsEstimatedValueUpdated, ParameterDirection.Input)
            };
            // The bool comes from the base ExecuteNonQuery for ip_JobDatesUpdate.
            return ExecuteNonQuery("ip_JobDatesUpdate", parameters);
        }

        /// <summary>
        /// Updates the reference requirements of the Job
        /// </summary>
        public bool UpdateReferences(int jobId, int? referenceMonths, int? referenceNumber, int modifiedUserId, bool isAudited, string auditComment)
        {
            // referenceMonths and referenceNumber are nullable ints, so either one can be sent as
            // null on its own, next to the usual audit pair.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("ReferenceMonths", referenceMonths, ParameterDirection.Input),
				new DataParameter("ReferenceNumber", referenceNumber, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for the references update.
            return ExecuteNonQuery("ip_JobReferencesUpdate", parameters);
        }

        /// <summary>
        /// Sets the CV limit and the CV deadline together. CvSendExpiryAlertSentDateTime, which
        /// DetailUpdate sends with these two fields, is not part of this update.
        /// </summary>
        public bool UpdateCvDeadline(int jobId, int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, int modifiedUserId, bool isAudited, string auditComment)
        {
            // Both CV fields are nullable and travel with the modifying user and the audit pair.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("MaximumNumberOfCvsToSend", maximumNumberOfCvsToSend, ParameterDirection.Input),
				new DataParameter("CvSendDeadlineDateTime", cvSendDeadlineDateTime, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for ip_JobCvDeadlineUpdate.
            return ExecuteNonQuery("ip_JobCvDeadlineUpdate", parameters);
        }

        /// <summary>
        /// countryId is a required int here, while SuperInsert takes it as int?, so this method
        /// cannot send a null country.
        /// </summary>
        public bool UpdateCountry(int jobId, int countryId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // The parameter list has the same Id, value, ModifiedUserId, isAudited and
            // AuditComment shape as UpdateLocation.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("CountryId", countryId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for the country update.
            return ExecuteNonQuery("ip_JobCountryUpdate", parameters);
        }

        /// <summary>
        /// Updates the status of a job
        /// </summary>
        public bool UpdateStatus(int jobId, int? statusListItemId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // statusListItemId may be null. SelectApiBasicPaged filters on a parameter with the
            // same StatusListItemId name.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // The bool comes from the base ExecuteNonQuery for ip_JobStatusUpdate.
            return ExecuteNonQuery("ip_JobStatusUpdate", parameters);
        }

        /// <summary>
        /// Updates the Brand of a job
        /// </summary>
        public bool UpdateBrand(int jobId, int? brandId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // The value is sent as BrandId, a different name from the BrandUserGroupId that
            // Insert, Update and SuperInsert send.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("BrandId", brandId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isAudited", isAudited, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for the brand update.
            return ExecuteNonQuery("ip_JobBrandUpdate", parameters);
        }

        /// <summary>
        /// Updates a Job record
        /// </summary>
        public bool DetailUpdate(int id, int modifiedUserId, DateTime? startDate, DateTime? endDate, string jobTitle, string jobReference, string customerReference, int numberRequired, string workLocation, string workingDetails, DateTime? expiryDate, byte jobType, int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, DateTime? cvSendExpiryAlertSentDateTime, bool isHotJob, byte workType, byte checkInOption, bool poNumberRequired, string purchaseOrderNumber, decimal? yearsExperience, int? referenceMonths, int? referenceNumber, byte workCapacity)
        {
            // All 24 arguments are sent as given. numberRequired, jobType, workType,
            // checkInOption, workCapacity, isHotJob and poNumberRequired are non-nullable, so they
            // are always written with a value. No audit flag or comment is sent.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("StartDate", startDate, ParameterDirection.Input),
				new DataParameter("EndDate", endDate, ParameterDirection.Input),
				new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
				new DataParameter("JobReference", jobReference, ParameterDirection.Input),
				new DataParameter("CustomerReference", customerReference, ParameterDirection.Input),
				new DataParameter("NumberRequired", numberRequired, ParameterDirection.Input),
				new DataParameter("WorkLocation", workLocation, ParameterDirection.Input),
				new DataParameter("WorkingDetails", workingDetails, ParameterDirection.Input),
				new DataParameter("ExpiryDate", expiryDate, ParameterDirection.Input),
				new DataParameter("JobType", jobType, ParameterDirection.Input),
				new DataParameter("MaximumNumberOfCvsToSend", maximumNumberOfCvsToSend, ParameterDirection.Input),
				new DataParameter("CvSendDeadlineDateTime", cvSendDeadlineDateTime, ParameterDirection.Input),
				new DataParameter("CvSendExpiryAlertSentDateTime", cvSendExpiryAlertSentDateTime, ParameterDirection.Input),
				new DataParameter("IsHotJob", isHotJob, ParameterDirection.Input),
				new DataParameter("WorkType", workType, ParameterDirection.Input),
				new DataParameter("CheckInOption", checkInOption, ParameterDirection.Input),
				new DataParameter("PoNumberRequired", poNumberRequired, ParameterDirection.Input),
				new DataParameter("PurchaseOrderNumber", purchaseOrderNumber, ParameterDirection.Input),
				new DataParameter("YearsExperience", yearsExperience, ParameterDirection.Input),
				new DataParameter("ReferenceMonths", referenceMonths, ParameterDirection.Input),
				new DataParameter("ReferenceNumber", referenceNumber, ParameterDirection.Input),
				new DataParameter("WorkCapacity", workCapacity, ParameterDirection.Input)
			};
            // The bool comes from the base ExecuteNonQuery for ip_JobDetailUpdate.
            return ExecuteNonQuery("ip_JobDetailUpdate", parameters);
        }

        /// <summary>
        /// Updates the main working for contact on a job
        /// </summary>
        public bool UpdateWorkingForContact(int jobId, int modifiedUserId, int? contactId)
        {
            // Note the parameter name WorkingForCompanyContactId, which differs from the ContactId
            // used by the main-contact and invoice-contact updates.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("WorkingForCompanyContactId", contactId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
			};
            // contactId may be null and is passed through unchanged. No audit data is sent.
            return ExecuteNonQuery("ip_JobWorkingForContactUpdate", parameters);
        }

        /// <summary>
        /// Selects a Cv Submission posting for the given job id
        /// </summary>
        public ICvSubmissionPostingDataSelectDto SelectCvDraftSubmissionForJob(int jobId)
        {
            // The key parameter here is named JobId, not Id.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input)
			};
            // Only the first row of ip_CvDraftSubmissionForJobSelect is mapped, into a
            // CvSubmissionPostingDataSelectDto.
            return ExecuteFirst<ICvSubmissionPostingDataSelectDto, CvSubmissionPostingDataSelectDto>("ip_CvDraftSubmissionForJobSelect", parameters);
        }

        /// <summary>
        /// Updates the main contact on a job
        /// </summary>
        public bool UpdateMainContact(int jobId, int modifiedUserId, int? contactId)
        {
            // This has the same three-parameter shape as UpdateInvoiceContact. A null contactId is
            // passed through, and the contact is sent under the generic name ContactId.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("ContactId", contactId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for ip_JobMainContactUpdate.
            return ExecuteNonQuery("ip_JobMainContactUpdate", parameters);
        }

        /// <summary>
        /// Updates the Invoice contact of a job
        /// </summary>
        public bool UpdateInvoiceContact(int jobId, int modifiedUserId, int? contactId)
        {
            // Insert and Update send this contact as InvoiceCompanyContactId, but here it goes to
            // its own procedure as ContactId.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("ContactId", contactId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
			};
            // The bool comes from the base ExecuteNonQuery for the invoice-contact update.
            return ExecuteNonQuery("ip_JobInvoiceContactUpdate", parameters);
        }

        /// <summary>
        /// Updates the payment and charge currencies of a job
        /// </summary>
        public bool UpdateCurrency(int jobId, int modifiedUserId, int paymentCurrencyId, int chargeCurrencyId)
        {
            // Both currencies are required ints and are sent in one call, so a caller changing
            // only one of them still has to supply the other. The key here is named JobId.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("PaymentCurrencyId", paymentCurrencyId, ParameterDirection.Input),
                new DataParameter("ChargeCurrencyId", chargeCurrencyId, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for ip_JobCurrencyUpdate.
            return ExecuteNonQuery("ip_JobCurrencyUpdate", parameters);
        }

        /// <summary>
        /// Gets collection of people email recipients from the given job id
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        public ICollection<IJobEmailRecipientSelectDto> SelectEmailRecipientsForJob(int jobId)
        {
            // The only input is JobId. No user id is sent, so the recipient list is not narrowed
            // by the signed-in user at this layer.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input)
			};
            // Rows are mapped to JobEmailRecipientSelectDto and returned as a collection.
            return Execute<IJobEmailRecipientSelectDto, JobEmailRecipientSelectDto>("ip_JobEmailRecipientsSelect", parameters);
        }

        /// <summary>
        /// Gets collection of submission people to email from the given job id
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        public ICollection<IJobEmailRecipientSelectDto> SelectSubmissionPeopleToEmail(int jobId)
        {
            // The input is the same as in SelectEmailRecipientsForJob, but the rows come from a
            // different procedure, ip_SubmissionToEmailForJobSelect.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input)
			};
            // Returns the same DTO type as SelectEmailRecipientsForJob, so callers can handle both
            // recipient lists the same way.
            return Execute<IJobEmailRecipientSelectDto, JobEmailRecipientSelectDto>("ip_SubmissionToEmailForJobSelect", parameters);
        }

        #region Submission


        /// <summary>
        /// Both arguments are nullable and passed through; the procedure decides what a missing job
        /// or user means.
        /// </summary>
        public IPersonSubmissionBulkSendDataSelectDto BulkSendDataSelect(int? jobId, int? userId)
        {
            // userId is an explicit nullable argument here, not a value read from the static user
            // proxy.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("UserId", userId, ParameterDirection.Input)
			};
            // Only the first row is mapped, into a PersonSubmissionBulkSendDataSelectDto.
            return ExecuteFirst<IPersonSubmissionBulkSendDataSelectDto, PersonSubmissionBulkSendDataSelectDto>("ip_PersonSubmissionBulkSendDataSelect", parameters);
        }

        #endregion

        /// <summary>
        /// updates the job record as a hot job
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="isHotJob"></param>
        /// <returns></returns>
        public bool UpdateHotJobStatus(int jobId, bool isHotJob)
        {
            // Only the id and the flag are sent. Unlike DetailUpdate, which also writes IsHotJob,
            // no modifying user or audit data is included.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobId, ParameterDirection.Input),
				new DataParameter("IsHotJob", isHotJob, ParameterDirection.Input),
			};
            // Returns the base ExecuteNonQuery result for ip_JobUpdateHotJobStatus.
            return ExecuteNonQuery("ip_JobUpdateHotJobStatus", parameters);
        }

        #region IBaseDataAccessObject<IJobDto> Members

        /// <summary>
        /// Inserts one job and writes the new id back onto dto.Id.
        /// </summary>
        public override bool Insert(IJobDto dto)
        {
            // Every value is read from a property of dto, so dto must not be null. Id is not sent,
            // because the new id comes back from the procedure. CreatedUserId takes the place of
            // Update's ModifiedUserId.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
				new DataParameter("WorkingForCompanyContactId", dto.WorkingForCompanyContactId, ParameterDirection.Input),
				new DataParameter("InvoiceCompanyContactId", dto.InvoiceCompanyContactId, ParameterDirection.Input),
				new DataParameter("JobReasonListItemId", dto.JobReasonListItemId, ParameterDirection.Input),
				new DataParameter("CostCentreId", dto.CostCentreId, ParameterDirection.Input),
				new DataParameter("BrandUserGroupId", dto.BrandUserGroupId, ParameterDirection.Input),
				new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
				new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
				new DataParameter("ClosedDate", dto.ClosedDate, ParameterDirection.Input),
				new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
				new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
				new DataParameter("JobReference", dto.JobReference, ParameterDirection.Input),
				new DataParameter("CustomerReference", dto.CustomerReference, ParameterDirection.Input),
				new DataParameter("NumberRequired", dto.NumberRequired, ParameterDirection.Input),
				new DataParameter("WorkLocation", dto.WorkLocation, ParameterDirection.Input),
				new DataParameter("WorkingDetails", dto.WorkingDetails, ParameterDirection.Input),
				new DataParameter("ExpiryDate", dto.ExpiryDate, ParameterDirection.Input),
				new DataParameter("MaximumNumberOfCvsToSend", dto.MaximumNumberOfCvsToSend, ParameterDirection.Input),
				new DataParameter("CvSendDeadlineDateTime", dto.CvSendDeadlineDateTime, ParameterDirection.Input),
				new DataParameter("CvSendExpiryAlertSentDateTime", dto.CvSendExpiryAlertSentDateTime, ParameterDirection.Input),
				new DataParameter("IsHotJob", dto.IsHotJob, ParameterDirection.Input),
				new DataParameter("WorkType", dto.WorkType, ParameterDirection.Input),
				new DataParameter("CheckInOption", dto.CheckInOption, ParameterDirection.Input),
				new DataParameter("PoNumberRequired", dto.PoNumberRequired, ParameterDirection.Input),
				new DataParameter("LeadId", dto.LeadId, ParameterDirection.Input),
				new DataParameter("PurchaseOrderNumber", dto.PurchaseOrderNumber, ParameterDirection.Input),
				new DataParameter("JobProjectId", dto.JobProjectId, ParameterDirection.Input),
				new DataParameter("YearsExperience", dto.YearsExperience, ParameterDirection.Input),
				new DataParameter("CountryId", dto.CountryId, ParameterDirection.Input),
				new DataParameter("ReferenceMonths", dto.ReferenceMonths, ParameterDirection.Input),
				new DataParameter("ReferenceNumber", dto.ReferenceNumber, ParameterDirection.Input),
				new DataParameter("WorkCapacity", dto.WorkCapacity, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("CareerLevelListItemId", dto.CareerLevelListItemId, ParameterDirection.Input),
				new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId, ParameterDirection.Input),
				new DataParameter("OwnerUserId", dto.OwnerUserId, ParameterDirection.Input),
				new DataParameter("IsNegotiable", dto.IsNegotiable, ParameterDirection.Input),
				new DataParameter("LocationId", dto.LocationId, ParameterDirection.Input),
				new DataParameter("JobType", dto.JobType, ParameterDirection.Input),
				new DataParameter("PaymentCurrencyId", dto.PaymentCurrencyId, ParameterDirection.Input),
				new DataParameter("ChargeCurrencyId", dto.ChargeCurrencyId, ParameterDirection.Input),
				new DataParameter("Probability", dto.Probability, ParameterDirection.Input),
				new DataParameter("IsFixedTermContract", dto.IsFixedTermContract, ParameterDirection.Input),
				new DataParameter("DefaultChargeInterval", dto.DefaultChargeInterval, ParameterDirection.Input),
				new DataParameter("RecruitmentProcess", dto.RecruitmentProcess, ParameterDirection.Input),
				new DataParameter("ComplianceTriggerLevel", dto.ComplianceTriggerLevel, ParameterDirection.Input),
				new DataParameter("IncludeJobFunctionCompliance", dto.IncludeJobFunctionCompliance, ParameterDirection.Input),
				new DataParameter("AccountingEntityId", dto.AccountingEntityId, ParameterDirection.Input),
				new DataParameter("Profile", dto.Profile, ParameterDirection.Input),
				new DataParameter("ProfileHtml", dto.ProfileHtml, ParameterDirection.Input)
			};

            // ip_JobInsert must return the new id as its first scalar; any value of 0 or less is
            // reported as a failed insert.
            dto.Id = ExecuteScalar<int>("ip_JobInsert", parameters);
            // Returns true only for a positive id. For example, a returned 0 leaves dto.Id as 0
            // and the result false.
            return dto.Id > 0;
        }

        /// <summary>
        /// Update sends fewer fields than Insert, so AccountingEntityId, RecruitmentProcess,
        /// compliance settings and DefaultChargeInterval are not changed here.
        /// </summary>
        public override bool Update(IJobDto dto)
        {
            // Id selects the row and ModifiedUserId takes the place of Insert's CreatedUserId.
            // RecordStatus is sent here as well, so it can change through this method as well as
            // through UpdateRecordStatus.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
				new DataParameter("WorkingForCompanyContactId", dto.WorkingForCompanyContactId, ParameterDirection.Input),
				new DataParameter("InvoiceCompanyContactId", dto.InvoiceCompanyContactId, ParameterDirection.Input),
				new DataParameter("JobReasonListItemId", dto.JobReasonListItemId, ParameterDirection.Input),
				new DataParameter("CostCentreId", dto.CostCentreId, ParameterDirection.Input),
				new DataParameter("BrandUserGroupId", dto.BrandUserGroupId, ParameterDirection.Input),
				new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
				new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
				new DataParameter("ClosedDate", dto.ClosedDate, ParameterDirection.Input),
				new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
				new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
				new DataParameter("JobReference", dto.JobReference, ParameterDirection.Input),
				new DataParameter("CustomerReference", dto.CustomerReference, ParameterDirection.Input),
				new DataParameter("NumberRequired", dto.NumberRequired, ParameterDirection.Input),
				new DataParameter("WorkLocation", dto.WorkLocation, ParameterDirection.Input),
				new DataParameter("WorkingDetails", dto.WorkingDetails, ParameterDirection.Input),
				new DataParameter("ExpiryDate", dto.ExpiryDate, ParameterDirection.Input),
				new DataParameter("MaximumNumberOfCvsToSend", dto.MaximumNumberOfCvsToSend, ParameterDirection.Input),
				new DataParameter("CvSendDeadlineDateTime", dto.CvSendDeadlineDateTime, ParameterDirection.Input),
				new DataParameter("CvSendExpiryAlertSentDateTime", dto.CvSendExpiryAlertSentDateTime, ParameterDirection.Input),
				new DataParameter("IsHotJob", dto.IsHotJob, ParameterDirection.Input),
				new DataParameter("WorkType", dto.WorkType, ParameterDirection.Input),
				new DataParameter("CheckInOption", dto.CheckInOption, ParameterDirection.Input),
				new DataParameter("PoNumberRequired", dto.PoNumberRequired, ParameterDirection.Input),
				new DataParameter("LeadId", dto.LeadId, ParameterDirection.Input),
				new DataParameter("PurchaseOrderNumber", dto.PurchaseOrderNumber, ParameterDirection.Input),
				new DataParameter("JobProjectId", dto.JobProjectId, ParameterDirection.Input),
				new DataParameter("YearsExperience", dto.YearsExperience, ParameterDirection.Input),
				new DataParameter("CountryId", dto.CountryId, ParameterDirection.Input),
				new DataParameter("ReferenceMonths", dto.ReferenceMonths, ParameterDirection.Input),
				new DataParameter("ReferenceNumber", dto.ReferenceNumber, ParameterDirection.Input),
				new DataParameter("WorkCapacity", dto.WorkCapacity, ParameterDirection.Input),
				new DataParameter("CareerLevelListItemId", dto.CareerLevelListItemId, ParameterDirection.Input),
				new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId, ParameterDirection.Input),
				new DataParameter("OwnerUserId", dto.OwnerUserId, ParameterDirection.Input),
				new DataParameter("IsNegotiable", dto.IsNegotiable, ParameterDirection.Input),
				new DataParameter("LocationId", dto.LocationId, ParameterDirection.Input),
				new DataParameter("JobType", dto.JobType, ParameterDirection.Input),
				new DataParameter("PaymentCurrencyId", dto.PaymentCurrencyId, ParameterDirection.Input),
				new DataParameter("ChargeCurrencyId", dto.ChargeCurrencyId, ParameterDirection.Input),
				new DataParameter("Probability", dto.Probability, ParameterDirection.Input),
				new DataParameter("IsFixedTermContract", dto.IsFixedTermContract, ParameterDirection.Input),
				new DataParameter("Profile", dto.Profile, ParameterDirection.Input),
				new DataParameter("ProfileHtml", dto.ProfileHtml, ParameterDirection.Input)
			};

            // Returns the base ExecuteNonQuery result. This method does not change dto.
            return ExecuteNonQuery("ip_JobUpdate", parameters);
        }

        /// <summary>
        /// Delete uses CurrentUserId from the base class rather than StaticUserProxy, and it needs
        /// only dto.Id.
        /// </summary>
        public override bool Delete(IJobDto dto)
        {
            // Only dto.Id and the base class's current user id reach the procedure, so the other
            // fields on dto play no part in the delete.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("UserId", CurrentUserId, ParameterDirection.Input)
			};
            // The bool comes from the base ExecuteNonQuery for ip_JobDelete.
            return ExecuteNonQuery("ip_JobDelete", parameters);
        }

        #endregion


        /// <summary>
        /// Neither this nor UpdateRoles sends a modifying user.
        /// </summary>
        public bool UpdateWorkCapacity(int id, byte workCapacity)
        {
            // There are only two parameters, the job id and the work capacity byte.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("WorkCapacity", workCapacity, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for ip_JobWorkCapacityUpdate.
            return ExecuteNonQuery("ip_JobWorkCapacityUpdate", parameters);
        }

        /// <summary>
        /// The argument userId is sent as ModifiedUserId, and workArrangement is sent as
        /// WorkLocationArrangement, the same name SuperInsert uses. Insert and Update do not send
        /// that field.
        /// </summary>
        public bool UpdateWorkArrangement(int id, int userId, byte? workArrangement)
        {
            // workArrangement is a nullable byte and may be sent as null.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", userId, ParameterDirection.Input),
                new DataParameter("WorkLocationArrangement", workArrangement, ParameterDirection.Input)
            };
            // Returns the base ExecuteNonQuery result for the work-arrangement update.
            return ExecuteNonQuery("ip_JobWorkLocationArrangementUpdate", parameters);
        }

        /// <summary>
        /// numberRequired goes out as NumberRequired, the name that DetailUpdate, Insert and Update
        /// also use. Only the id is sent with it.
        /// </summary>
        public bool UpdateRoles(int id, int numberRequired)
        {
            // Both values are required ints, so neither can be sent as null.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("NumberRequired", numberRequired, ParameterDirection.Input)
            };
            // Returns the base ExecuteNonQuery result for ip_JobNumberRequiredUpdate.
            return ExecuteNonQuery("ip_JobNumberRequiredUpdate", parameters);
        }

        /// <summary>
        /// Loads data for bulk job entry under one company. No job id and no user id are sent.
        /// </summary>
        public IJobBulkEntryDataSelectDto SelectBulkEntryData(int companyId)
        {
            // CompanyId is the only input.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
			};
            // Only the first row is mapped, into a JobBulkEntryDataSelectDto.
            return ExecuteFirst<IJobBulkEntryDataSelectDto, JobBulkEntryDataSelectDto>("ip_JobBulkEntryDataSelect", parameters);
        }

        /// <summary>
        /// The static user proxy must be populated, because UserId is read from it. personId may be
        /// null.
        /// </summary>
        public IJobActivityDataSelectDto SelectActivityData(int jobId, int? personId)
        {
            // The key is named JobId here, and the current user's id is read while the list is
            // built.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("PersonId", personId, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
			};
            // Only the first row of ip_JobActivityDataSelect is mapped, into a
            // JobActivityDataSelectDto.
            return ExecuteFirst<IJobActivityDataSelectDto, JobActivityDataSelectDto>("ip_JobActivityDataSelect", parameters);
        }

        /// <summary>
        /// With recalculate true, the procedure is asked to recompute rather than just read. The
        /// result is read as a decimal scalar in the currency given, or in the procedure's own
        /// choice when currencyId is null.
        /// </summary>
        public decimal GetEstimatedValue(int jobId, int? currencyId, bool recalculate)
        {
            // currencyId may be null. recalculate is a plain bool, so it is always sent.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("CurrencyId", currencyId, ParameterDirection.Input),
				new DataParameter("Recalculate", recalculate, ParameterDirection.Input),
			};
            // ExecuteScalar<decimal> reads the first column of the first row. The return type is a
            // non-nullable decimal, so this method never hands null to its caller.
            return ExecuteScalar<decimal>("ip_JobTotalValueSelect", parameters);
        }

        /// <summary>
        /// Updates the status of the record.
        /// </summary>
        public bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment)
        {
            // status is a byte sent as RecordStatus. Only an audit comment is sent, with no
            // isAudited flag, unlike the single-field updates above.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("RecordStatus", status, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
			};
            // Returns the base ExecuteNonQuery result for ip_JobRecordStatusUpdate.
            return ExecuteNonQuery("ip_JobRecordStatusUpdate", parameters);
        }
        /// <summary>
        /// Bulk-import insert that also carries audit timestamps and related data as XML strings.
        /// It returns the new id from ip_JobSuperInsert's scalar, and there is no positive-id check
        /// here.
        /// </summary>
        public int SuperInsert(int createdUserId, DateTime? createdDateTime, int? modifiedUserId, DateTime? modifiedDateTime, int companyId, int companyContactId, int? workingForCompanyContactId, int? invoiceCompanyContactId, int? jobReasonListItemId, int? costCentreId, int? brandUserGroupId, DateTime? startDate, DateTime? endDate, DateTime? closedDate, string jobTitle, int? statusListItemId, string jobReference, string customerReference, int numberRequired, string workLocation, string workingDetails, DateTime? expiryDate, int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, DateTime? cvSendExpiryAlertSentDateTime, bool isHotJob, byte workType, byte? checkInOption, bool poNumberRequired, int? leadId, string purchaseOrderNumber, int? jobProjectId, decimal? yearsExperience, int? countryId, int? referenceMonths, int? referenceNumber, byte workCapacity, int? careerLevelListItemId, int? jobFunctionListItemId, int? ownerUserId, bool isNegotiable, int? locationId, byte jobType, int? chargeCurrencyId, int? paymentCurrencyId, decimal? probability, bool isFixedTermContract, byte? defaultChargeInterval, byte documentEncryptionVersion, byte documentCompressionVersion, string recordGroupIdList, string recruitmentProcess, int? accountingEntityId, byte? workLocationArrangement, string keywordRecordLinkXmlData, string customFieldXmlData, string addressLinkXmlData, string recordSourceXmlData, string recordOwnerXmlData, string documentXmlData, string bookingRateXmlData, string workShiftXmlData, string jobDescriptionXmlData, string jobDescriptionDocumentXmlData, string splitFeeXmlData, string rebateStageXmlData, string retainedJobFeesXmlData, string profile, string profileHtml)
        {
            // Beyond what Insert sends, this list adds CreatedDateTime, ModifiedDateTime,
            // ModifiedUserId, the two document version bytes and WorkLocationArrangement. The XML
            // strings that follow must already be built by the caller in the form the procedure
            // reads. The retained fees argument is sent as RetainedFeeXmlData.
            IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
				new DataParameter("CreatedDateTime", createdDateTime, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("ModifiedDateTime", modifiedDateTime, ParameterDirection.Input),
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
				new DataParameter("WorkingForCompanyContactId", workingForCompanyContactId, ParameterDirection.Input),
				new DataParameter("InvoiceCompanyContactId", invoiceCompanyContactId, ParameterDirection.Input),
				new DataParameter("JobReasonListItemId", jobReasonListItemId, ParameterDirection.Input),
				new DataParameter("CostCentreId", costCentreId, ParameterDirection.Input),
				new DataParameter("BrandUserGroupId", brandUserGroupId, ParameterDirection.Input),
				new DataParameter("StartDate", startDate, ParameterDirection.Input),
				new DataParameter("EndDate", endDate, ParameterDirection.Input),
				new DataParameter("ClosedDate", closedDate, ParameterDirection.Input),
				new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
				new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
				new DataParameter("JobReference", jobReference, ParameterDirection.Input),
				new DataParameter("CustomerReference", customerReference, ParameterDirection.Input),
				new DataParameter("NumberRequired", numberRequired, ParameterDirection.Input),
				new DataParameter("WorkLocation", workLocation, ParameterDirection.Input),
				new DataParameter("WorkingDetails", workingDetails, ParameterDirection.Input),
				new DataParameter("ExpiryDate", expiryDate, ParameterDirection.Input),
				new DataParameter("MaximumNumberOfCvsToSend", maximumNumberOfCvsToSend, ParameterDirection.Input),
				new DataParameter("CvSendDeadlineDateTime", cvSendDeadlineDateTime, ParameterDirection.Input),
				new DataParameter("CvSendExpiryAlertSentDateTime", cvSendExpiryAlertSentDateTime, ParameterDirection.Input),
				new DataParameter("IsHotJob", isHotJob, ParameterDirection.Input),
				new DataParameter("WorkType", workType, ParameterDirection.Input),
				new DataParameter("CheckInOption", checkInOption, ParameterDirection.Input),
				new DataParameter("PoNumberRequired", poNumberRequired, ParameterDirection.Input),
				new DataParameter("LeadId", leadId, ParameterDirection.Input),
				new DataParameter("PurchaseOrderNumber", purchaseOrderNumber, ParameterDirection.Input),
				new DataParameter("JobProjectId", jobProjectId, ParameterDirection.Input),
				new DataParameter("YearsExperience", yearsExperience, ParameterDirection.Input),
				new DataParameter("CountryId", countryId, ParameterDirection.Input),
				new DataParameter("ReferenceMonths", referenceMonths, ParameterDirection.Input),
				new DataParameter("ReferenceNumber", referenceNumber, ParameterDirection.Input),
				new DataParameter("WorkCapacity", workCapacity, ParameterDirection.Input),
				new DataParameter("CareerLevelListItemId", careerLevelListItemId, ParameterDirection.Input),
				new DataParameter("JobFunctionListItemId", jobFunctionListItemId, ParameterDirection.Input),
				new DataParameter("OwnerUserId", ownerUserId, ParameterDirection.Input),
				new DataParameter("IsNegotiable", isNegotiable, ParameterDirection.Input),
				new DataParameter("LocationId", locationId, ParameterDirection.Input),
				new DataParameter("JobType", jobType, ParameterDirection.Input),
				new DataParameter("ChargeCurrencyId", chargeCurrencyId, ParameterDirection.Input),
				new DataParameter("PaymentCurrencyId", paymentCurrencyId, ParameterDirection.Input),
				new DataParameter("Probability", probability, ParameterDirection.Input),
				new DataParameter("IsFixedTermContract", isFixedTermContract, ParameterDirection.Input),
				new DataParameter("DefaultChargeInterval", defaultChargeInterval, ParameterDirection.Input),
				new DataParameter("DocumentEncryptionVersion", documentEncryptionVersion, ParameterDirection.Input),
				new DataParameter("DocumentCompressionVersion", documentCompressionVersion, ParameterDirection.Input),
				new DataParameter("WorkLocationArrangement", workLocationArrangement, ParameterDirection.Input),

                // XML data.
				new DataParameter("RecordGroupIdList", recordGroupIdList, ParameterDirection.Input),
				new DataParameter("KeywordRecordLinkXmlData", keywordRecordLinkXmlData, ParameterDirection.Input),
				new DataParameter("CustomFieldXmlData", customFieldXmlData, ParameterDirection.Input),
				new DataParameter("AddressLinkXmlData", addressLinkXmlData, ParameterDirection.Input),
				new DataParameter("RecordSourceXmlData", recordSourceXmlData, ParameterDirection.Input),
				new DataParameter("RecordOwnerXmlData", recordOwnerXmlData, ParameterDirection.Input),
				new DataParameter("DocumentXmlData", documentXmlData, ParameterDirection.Input),
				new DataParameter("BookingRateXmlData", bookingRateXmlData, ParameterDirection.Input),
				new DataParameter("WorkShiftXmlData", workShiftXmlData, ParameterDirection.Input),
				new DataParameter("JobDescriptionXmlData", jobDescriptionXmlData, ParameterDirection.Input),
				new DataParameter("JobDescriptionDocumentXmlData", jobDescriptionDocumentXmlData, ParameterDirection.Input),
				new DataParameter("SplitFeeXmlData", splitFeeXmlData, ParameterDirection.Input),
				new DataParameter("RebateStageXmlData", rebateStageXmlData, ParameterDirection.Input),
				new DataParameter("RetainedFeeXmlData", retainedJobFeesXmlData, ParameterDirection.Input),
				new DataParameter("RecruitmentProcess", recruitmentProcess, ParameterDirection.Input),
				new DataParameter("AccountingEntityId", accountingEntityId, ParameterDirection.Input),
                new DataParameter("Profile", profile, ParameterDirection.Input),
                new DataParameter("ProfileHtml", profileHtml, ParameterDirection.Input)
			};

            // ExecuteScalar<int> returns the procedure's first value as an int. Unlike Insert, no
            // dto is updated, and the caller receives the raw id.
            return ExecuteScalar<int>("ip_JobSuperInsert", parameters);
        }

        /// <summary>
        /// Sets only the default charge interval, a field that Update does not send. Insert and
        /// SuperInsert set it when a job is created.
        /// </summary>
        public bool UpdateDefaultChargeInterval(int jobId, int modifiedUserId, int chargeInterval)
        {
            // Keyed by JobId; chargeInterval is an int here, while insert paths take a byte.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("DefaultChargeInterval", chargeInterval, ParameterDirection.Input)
            };
            // Returns the base ExecuteNonQuery result for ip_JobDefaultChargeIntervalUpdate.
            return ExecuteNonQuery("ip_JobDefaultChargeIntervalUpdate", parameters);
        }

        /// <summary>
        /// modifiedUserId is nullable here, so a job type change can be sent without a modifying
        /// user.
        /// </summary>
        public bool UpdateJobType(int jobId, byte jobType, int? modifiedUserId)
        {
            // jobType is a byte and is always sent, and the key is named JobId.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("JobType", jobType, ParameterDirection.Input)
            };
            // The bool comes from the base ExecuteNonQuery for ip_JobJobTypeUpdate.
            return ExecuteNonQuery("ip_JobJobTypeUpdate", parameters);
        }

        /// <summary>
        /// configOptions is a single string whose format is set by ip_JobConfigOptionsUpdate. None
        /// of the insert or update methods here send ConfigOptions, so this is the only method in
        /// the class that writes it.
        /// </summary>
        public bool UpdateConfigOptions(int jobId, int modifiedUserId, string configOptions)
        {
            // The key is named JobId, and the modifying user is a required int.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("ConfigOptions", configOptions, ParameterDirection.Input)
            };
            // Returns the base ExecuteNonQuery result for the config-options update.
            return ExecuteNonQuery("ip_JobConfigOptionsUpdate", parameters);
        }

        /// <summary>
        /// Sets AccountingEntityId, which Update does not send. The key is named Id here, unlike
        /// the neighbouring updates, which use JobId.
        /// </summary>
        public bool UpdateAccountingEntity(int jobId, int? accountingEntityId, int modifiedUserId)
        {
            // accountingEntityId is nullable and may be sent as null.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", jobId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("AccountingEntityId", accountingEntityId, ParameterDirection.Input)
            };
            // The bool comes from the base ExecuteNonQuery for ip_JobAccountingEntityIdUpdate.
            return ExecuteNonQuery("ip_JobAccountingEntityIdUpdate", parameters);
        }


        /// <summary>
        /// maxRows may be null, leaving the row limit to the procedure.
        /// </summary>
        public ICollection<IJobSelectDto> SelectJobSuggested(int? personId, int? companyId, int? contactId, byte requiredSubmissionLevel,
            bool includeTeam, int? maxRows)
        {
            // UserId comes from the static user proxy. requiredSubmissionLevel and includeTeam are
            // always sent, while a null personId, companyId or contactId is passed as given.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("PersonId", personId, ParameterDirection.Input),
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("ContactId", contactId, ParameterDirection.Input),
                new DataParameter("RequiredSubmissionLevel", requiredSubmissionLevel, ParameterDirection.Input),
                new DataParameter("IncludeTeam", includeTeam, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };
            // Rows from ip_JobSuggestedSelect are mapped to JobSelectDto.
            return Execute<IJobSelectDto, JobSelectDto>("ip_JobSuggestedSelect", parameters);
        }

        /// <summary>
        /// This is a paged list with all five include flags. Unlike Select and SelectIds, it has no
        /// owner, date, assigned person or work-type filters, and none of its flags have default
        /// values.
        /// </summary>
        public ICollection<IJobSelectDto> SelectJobList(int? companyId, int? companyContactId, bool includeClosed, bool includeLive, bool includePermanent,
            bool includeContract, bool includeTemporary, int? startRow, int? endRow, int? currencyId)
        {
            // The current user's id is read from the static proxy while this list is built, so
            // that user must be set first.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("IncludeClosed", includeClosed, ParameterDirection.Input),
                new DataParameter("IncludeLive", includeLive, ParameterDirection.Input),
                new DataParameter("IncludePermanent", includePermanent, ParameterDirection.Input),
                new DataParameter("IncludeContract", includeContract, ParameterDirection.Input),
                new DataParameter("IncludeTemporary", includeTemporary, ParameterDirection.Input),
                new DataParameter("StartRow", startRow, ParameterDirection.Input),
                new DataParameter("EndRow", endRow, ParameterDirection.Input),
                new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
            };
            // Returns the rows of ip_JobListSelect as IJobSelectDto.
            return Execute<IJobSelectDto, JobSelectDto>("ip_JobListSelect", parameters);
        }

        /// <summary>
        /// isAudited and auditComment are accepted but never sent, so they have no effect on this
        /// call.
        /// </summary>
        public bool UpdateProfile(int id, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null)
        {
            // modifiedUserId defaults to null and may be sent as null. The HTML and plain-text
            // forms of the profile are written together in one call.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("ProfileHtml", profileHtml, ParameterDirection.Input),
                new DataParameter("Profile", profile, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };
            // Returns the base ExecuteNonQuery result for ip_JobProfileUpdate.
            return ExecuteNonQuery("ip_JobProfileUpdate", parameters);
        }
    }
}
