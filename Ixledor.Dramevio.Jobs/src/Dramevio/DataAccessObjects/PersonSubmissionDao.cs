/*
 * Reads and writes person submission records through stored procedures. Every data method builds a
 * list of named DataParameter values and passes it, with a procedure name, to a helper from
 * BaseDataAccessObject. ExecuteFirst maps one row to a DTO, Execute maps many rows to a
 * collection, ExecuteScalar returns a single value and ExecuteNonQuery returns a bool. The only
 * state is the data proxy handed to the base class, except that SelectPersonSubmissionData also
 * reads the current user from StaticUserProxy, and Insert writes the returned key back onto the
 * DTO it was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	/// <summary>
	/// The base class is closed over the interface and concrete DTO types for a submission. Insert,
	/// Update and Delete override its members, so generic callers of the base reach the stored
	/// procedures below.
	/// </summary>
	public class PersonSubmissionDao : BaseDataAccessObject<IPersonSubmissionDto, PersonSubmissionDto>, IPersonSubmissionDao
	{
		/// <summary>
		/// The proxy, or null when none is given, goes straight to the base constructor; this class
		/// keeps no copy of its own.
		/// </summary>
		public PersonSubmissionDao(IDataProxy dataProxy = null) : base(dataProxy)
		{
		}

        /// <summary>
        /// Uses the same procedure as Select but sends only Id, so none of Select's filter
        /// parameters are supplied on this path. Only the first mapped row is returned.
        /// </summary>
        public IPersonSubmissionSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id));
            return ExecuteFirst<IPersonSubmissionSelectDto, PersonSubmissionSelectDto>("ip_PersonSubmissionSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Nullable filters are passed through unchanged, so a null filter reaches the procedure as
		/// a null parameter. liveOnly and compliantLevel are not nullable, so they are sent on
		/// every call. auditSinceDateTime may be left out by callers.
		/// </summary>
		public ICollection<IPersonSubmissionSelectDto> Select(int? personId, 
            int? jobId, 
			int? recordType, 
			bool liveOnly,
			int? companyContactId, 
			int? companyId,
			byte compliantLevel,
			int? marketingEventId, 
			int? leadId,
			DateTime? auditSinceDateTime = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("PersonId", personId),
                new DataParameter("JobId", jobId),
                new DataParameter("RecordType", recordType),
                new DataParameter("LiveOnly", liveOnly),
                new DataParameter("CompanyContactId", companyContactId),
                new DataParameter("CompanyId", companyId),
                new DataParameter("CompliantLevel", compliantLevel),
                new DataParameter("MarketingEventId", marketingEventId),
                new DataParameter("LeadId", leadId),
                new DataParameter("AuditSinceDateTime", auditSinceDateTime)
            };

            // Shares its procedure name with SelectFirst, so a change to the procedure's
            // parameters or result columns affects both methods.
            return Execute<IPersonSubmissionSelectDto, PersonSubmissionSelectDto>("ip_PersonSubmissionSelect", parameters, CommandType.StoredProcedure);
        }

		public IPersonSubmissionDataSelectDto SelectPersonSubmissionData(int? jobId, int? contactId, int? personId, int? personSubmissionLevelId)
		{
            // The user id is not a method argument; it is read from the static proxy at call time,
            // so the same arguments can give different rows for different signed-in users.
            var currentUser = StaticUserProxy.UserProxy.User;
             IList<IDataParameter> parameters = new List<IDataParameter>() 
						{
                        new DataParameter("JobId", jobId ),
						new DataParameter("CompanyContactId", contactId ),
						new DataParameter("PersonId", personId),
                        new DataParameter("PersonSubmissionLevelId", personSubmissionLevelId),
                        new DataParameter("UserId", currentUser.Id)
						};

			return ExecuteFirst<IPersonSubmissionDataSelectDto, PersonSubmissionDataSelectDto>("ip_PersonSubmissionDataSelect", parameters, CommandType.StoredProcedure);
		}

        /// <summary>
        /// Creates submissions for many people in one call: personIdList is sent as a single
        /// string, and its format is whatever the procedure parses. jobId, createdUserId,
        /// statusListItemId, notes and submissionLevel are shared by every row the procedure
        /// creates.
        /// </summary>
        public int BulkSubmitInsert(int jobId, int createdUserId, int statusListItemId, string personIdList, string notes, byte submissionLevel)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>() 
						{
							new DataParameter("JobId", jobId),
                            new DataParameter("PersonIdList", personIdList),
							new DataParameter("CreatedUserId", createdUserId),
							new DataParameter("StatusListItemId", statusListItemId),
							new DataParameter("Notes", notes),
							new DataParameter("SubmissionLevel", submissionLevel)
						};

            // The procedure's single returned value is read as an int and handed back unchanged;
            // its meaning is set by the procedure.
            return ExecuteScalar<int>("ip_PersonSubmissionBulkInsert", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Changes only the record source of one submission and stamps the modifying user. A null
        /// recordSourceId is passed through as a null parameter.
        /// </summary>
        public bool UpdateSource(int submissionId, int? recordSourceId, int modifiedUserId)
        {
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
			    new DataParameter("Id", submissionId), 
				new DataParameter("RecordSourceId", recordSourceId),
				new DataParameter("ModifiedUserId", modifiedUserId)
			};

			return ExecuteNonQuery("ip_PersonSubmissionRecordSourceUpdate", parameters, CommandType.StoredProcedure);			
        }

		/// <summary>
		/// Gathers the inputs for submission warnings for one person, who is required, with job and
		/// contacts optional. gracePeriodMonths and forceContactIds go to the procedure unchanged,
		/// and only the first row is mapped.
		/// </summary>
		public ISubmissionWarningDataSelectDto SelectSubmissionWarningData(int personId, int? jobId, int? contactId, int? lineManagerContactId, int? gracePeriodMonths, bool forceContactIds)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>() 
						{
                        new DataParameter("PersonId", personId ),
                        new DataParameter("JobId", jobId ),
						new DataParameter("ContactId", contactId ),
                        new DataParameter("LineManagerContactId", lineManagerContactId ),
						new DataParameter("GracePeriodMonths", gracePeriodMonths),
                        new DataParameter("ForceContactIds", forceContactIds)
						};

            return ExecuteFirst<ISubmissionWarningDataSelectDto, SubmissionWarningDataSelectDto>("ip_PersonSubmissionWarningDataSelect", parameters, CommandType.StoredProcedure);
		}
        
        /// <summary>
        /// Creates a marketing submission package in one procedure call and returns the first
        /// result row. cvMarketingEventId and recordSourceId may be null; all other values are
        /// required. The parameter names here start in lower case, unlike most others in this
        /// class.
        /// </summary>
        public ISubmissionMarketingInsertResult InsertSubmissionPackageForMarketing(int createdUserId, int personId, int companyContactId, int? cvMarketingEventId, int? recordSourceId, string submissionLevelNotes, int submissionLevelStatusListItemId, byte sendMethod, byte postingStatus, int documentId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>() 
						{
							new DataParameter("createdUserId", createdUserId),
                            new DataParameter("personId", personId),
                            new DataParameter("companyContactId", companyContactId),
                            new DataParameter("cvMarketingEventId", cvMarketingEventId),
                            new DataParameter("recordSourceId", recordSourceId),
                            new DataParameter("submissionLevelNotes",submissionLevelNotes),
                            new DataParameter("submissionLevelStatusListItemId",submissionLevelStatusListItemId),
                            new DataParameter("sendMethod",sendMethod),
                            new DataParameter("postingStatus",postingStatus),
                            new DataParameter("documentId", documentId)
						};

            return ExecuteFirst<ISubmissionMarketingInsertResult, SubmissionMarketingInsertResult>("ip_PersonSubmissionForMarketingInsert", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends one list of people for a single contact and marketing event. Unlike
        /// InsertSubmissionPackageForMarketing, it maps every returned row, so the caller gets a
        /// collection of results rather than one.
        /// </summary>
        public ICollection<ICvMarketingMultiSubmissionResult> CreateMultiCvMarketingItemsForContact(
            int contactId,
            string personIdList,
            int userId,
            int marketingEventId,
            int submissionLevelStatusId,
            string submissionNotes,
            bool asExternal)
        {
            IList<IDataParameter> parameters = new List<IDataParameter> 
            {
                new DataParameter("UserId", userId),
                new DataParameter("personIdList", personIdList),
                new DataParameter("ContactId", contactId),
                new DataParameter("MarketingEventId", marketingEventId),
                new DataParameter("SubmissionLevelStatusId", submissionLevelStatusId),
                new DataParameter("SubmissionNotes", submissionNotes),
                new DataParameter("AsExternal", asExternal)
            };

            return Execute<ICvMarketingMultiSubmissionResult, CvMarketingMultiSubmissionResult>("ip_PersonSubmissionForMarketingMultiInsert", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only dto.Id is read; every other field on the DTO is ignored when deleting.
        /// </summary>
        public override bool Delete(IPersonSubmissionDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>{
                new DataParameter("Id", dto.Id)
			};

			return ExecuteNonQuery("ip_PersonSubmissionDelete", parameters, CommandType.StoredProcedure);			
		}

		/// <summary>
		/// CreatedUserId, JobId, PersonId, OriginalRecordType and CvMarketingEventId are not sent,
		/// so this path cannot change them; UpdateJobId is the separate route for moving
		/// submissions to another job.
		/// </summary>
		public override bool Update(IPersonSubmissionDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>{
					new DataParameter("Id", dto.Id),
					new DataParameter("RecordStatus", dto.RecordStatus),
					new DataParameter("ModifiedUserId", dto.ModifiedUserId),
					new DataParameter("CompanyContactId", dto.CompanyContactId),
					new DataParameter("SuppliedDateTime", dto.SuppliedDateTime),
					new DataParameter("Notes", dto.Notes),
					new DataParameter("Payment", dto.Payment),
					new DataParameter("PaymentInterval", dto.PaymentInterval),
					new DataParameter("JobTitle", dto.JobTitle),
					new DataParameter("Likelihood", dto.Likelihood),
					new DataParameter("StartDate", dto.StartDate),
					new DataParameter("EndDate", dto.EndDate),
					new DataParameter("RespondedUserId", dto.RespondedUserId),
					new DataParameter("RespondedDateTime", dto.RespondedDateTime),
					new DataParameter("RecordSourceId", dto.RecordSourceId),
					new DataParameter("SuppliedByTableId", dto.SuppliedByTableId),
					new DataParameter("SuppliedByRecordId", dto.SuppliedByRecordId),
					new DataParameter("IsInterviewRequested", dto.IsInterviewRequested)
				};

			return ExecuteNonQuery("ip_PersonSubmissionUpdate", parameters, CommandType.StoredProcedure);			
		}

		/// <summary>
		/// Sends the DTO's creation fields. RecordStatus and ModifiedUserId are absent here, though
		/// Update sends them.
		/// </summary>
		public override bool Insert(IPersonSubmissionDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>{
					new DataParameter("CreatedUserId", dto.CreatedUserId),
					new DataParameter("JobId", dto.JobId),
					new DataParameter("PersonId", dto.PersonId),
					new DataParameter("CompanyContactId", dto.CompanyContactId),
					new DataParameter("SuppliedByTableId", dto.SuppliedByTableId),
					new DataParameter("SuppliedByRecordId", dto.SuppliedByRecordId),
					new DataParameter("SuppliedDateTime", dto.SuppliedDateTime),
					new DataParameter("Payment", dto.Payment),
					new DataParameter("PaymentInterval", dto.PaymentInterval),
					new DataParameter("JobTitle", dto.JobTitle),
					new DataParameter("Notes", dto.Notes),
					new DataParameter("Likelihood", dto.Likelihood),
					new DataParameter("StartDate", dto.StartDate),
					new DataParameter("EndDate", dto.EndDate),
					new DataParameter("RespondedUserId", dto.RespondedUserId),
					new DataParameter("RespondedDateTime", dto.RespondedDateTime),
					new DataParameter("RecordSourceId", dto.RecordSourceId),
					new DataParameter("OriginalRecordType", dto.OriginalRecordType),
					new DataParameter("CvMarketingEventId", dto.CvMarketingEventId),
					new DataParameter("IsInterviewRequested", dto.IsInterviewRequested)
					};

			// The DTO is changed in place: its Id is overwritten with the procedure's scalar even
			// when the insert reports failure.
			dto.Id = ExecuteScalar<int>("ip_PersonSubmissionInsert", parameters, CommandType.StoredProcedure);
			// Success means a positive key. For example, a returned 7 sets dto.Id to 7 and gives
			// true, while a returned 0 leaves dto.Id at 0 and gives false.
			return dto.Id > 0;
		}

        /// <summary>
        /// Moves many submissions to one job in a single call; personSubmissionIdList is one
        /// string, and its format is set by the procedure.
        /// </summary>
        public bool UpdateJobId(int modifiedUserId, string personSubmissionIdList, int jobId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter> 
            {
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("personSubmissionIdList", personSubmissionIdList),
                new DataParameter("JobId", jobId),
            };

            return ExecuteNonQuery("ip_PersonSubmissionJobIdUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Both arguments are nullable and are passed as null when absent; how a null id or
        /// exclusion is handled is left to the procedure.
        /// </summary>
        public ICollection<IPersonSubmissionSelectDto> SelectMarketingEventSubmissionDetails(int? id, int? excludeAssignedJobId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter> 
            {
                new DataParameter("Id", id),
                new DataParameter("ExcludeAssignedJobId", excludeAssignedJobId)
            };

            return Execute<IPersonSubmissionSelectDto, PersonSubmissionSelectDto>("ip_PersonSubmissionCvMarketingEventDetailSelect", parameters, CommandType.StoredProcedure);
        }


    }
}
