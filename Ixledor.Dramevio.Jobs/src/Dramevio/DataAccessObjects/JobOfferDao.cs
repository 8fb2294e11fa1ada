namespace Ixledor.Dramevio.DataAccessObjects
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Ixledor.Common.BusinessObjects;
	using Ixledor.Common.DataProxies;
	using Ixledor.Common.Interfaces.DataAccessObjects;
	using Ixledor.Dramevio.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	#region JobOfferDao

	/// <summary>
	/// Data access for job offers.
	/// </summary>
	public class JobOfferDao : BaseDataAccessObject<IJobOfferDto, JobOfferDto>, IJobOfferDao
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="JobOfferDao"/> class.
		/// </summary>
		/// <param name="dataProxy">The data proxy.</param>
		public JobOfferDao(IDataProxy dataProxy = null) : base(dataProxy)
		{
		}

		#endregion

		#region Public Methods

		#region SelectFirst(int id, int? userId)

		/// <summary>
		/// Selects the first by id.
		/// </summary>
		/// <param name="id">The item id (JobOfferId).</param>
		/// <param name="userId">The user id.</param>
		public IJobOfferSelectDto SelectFirst(int id, int? userId)
		{
			var parameters = new List<IDataParameter>()
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("CurrentUserId", userId, ParameterDirection.Input)
			};
			// This reads the same ip_JobOfferSelect procedure as the list and id queries, passing
			// only Id and CurrentUserId and leaving every other filter unset; only the first row
			// is returned.
			return this.ExecuteFirst<IJobOfferSelectDto, JobOfferSelectDto>
				("ip_JobOfferSelect", parameters, CommandType.StoredProcedure);
		}

		#endregion

		#region Select(int? currentUserId, int? personId, int? jobId, int? companyId, int? companyContactId, int maxRows, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true, DateTime? auditSinceDateTime = null, int? personSubmissionLevelId = null)

		/// <summary>
		/// Selects the specified current user id.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="personId">The person id.</param>
		/// <param name="jobId">The job id.</param>
		/// <param name="companyId">The company id.</param>
		/// <param name="companyContactId">The company contact id.</param>
		/// <param name="maxRows">The max rows.</param>
		/// <param name="startRowNumber">The start row number.</param>
		/// <param name="endRowNumber">The end row number.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		/// <param name="auditSinceDateTime">The audit since date time.</param>
		/// <param name="personSubmissionLevelId">The person submission level id.</param>
		public ICollection<IJobOfferSelectDto> Select(int? currentUserId,
			int? personId,
			int? jobId,
			int? companyId,
			int? companyContactId,
			int maxRows,
			int? startRowNumber = null,
			int? endRowNumber = null,
			string filterText = null,
			bool includeHistoric = true,
			DateTime? auditSinceDateTime = null,
			int? personSubmissionLevelId = null)
		{
			// Every filter is passed even when null, and the list order here does not need to
			// match the procedure, as each parameter is bound by name. The same procedure serves
			// SelectFirst and SelectIds, so any parameter added to it must suit all three calls.
			var parameters = new List<IDataParameter>()
			{
				new DataParameter("CurrentUserId", currentUserId, ParameterDirection.Input),
				new DataParameter("PersonId", personId, ParameterDirection.Input),
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
				new DataParameter("MaxRows", maxRows, ParameterDirection.Input),
				new DataParameter("AuditSinceDateTime", auditSinceDateTime, ParameterDirection.Input),
				new DataParameter("PersonSubmissionLevelId", personSubmissionLevelId, ParameterDirection.Input),
				new DataParameter("StartRowNumber", startRowNumber, ParameterDirection.Input),
				new DataParameter("EndRowNumber", endRowNumber, ParameterDirection.Input),
				new DataParameter("FilterText", filterText, ParameterDirection.Input),
				new DataParameter("IncludeHistoric", includeHistoric, ParameterDirection.Input)
			};
			// Returns every row the procedure yields for these filters, bounded by maxRows and by
			// the start and end row numbers when paging is used.
			return base.Execute<IJobOfferSelectDto, JobOfferSelectDto>
				("ip_JobOfferSelect", parameters, CommandType.StoredProcedure);
		}

		#endregion

		#region SelectIds(int? currentUserId, int? personId, int? jobId, int? companyId, int? companyContactId, string filterText = null, bool includeHistoric = true, DateTime? auditSinceDateTime = null, int? personSubmissionLevelId = null, int? tableId = null)

		/// <summary>
		/// Selects the ids.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="personId">The person id.</param>
		/// <param name="jobId">The job id.</param>
		/// <param name="companyId">The company id.</param>
		/// <param name="companyContactId">The company contact id.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		/// <param name="auditSinceDateTime">The audit since date time.</param>
		/// <param name="personSubmissionLevelId">The person submission level id.</param>
		/// <param name="tableId">The table id.</param>
		public string SelectIds(int? currentUserId,
			int? personId,
			int? jobId,
			int? companyId,
			int? companyContactId,
			string filterText = null,
			bool includeHistoric = true,
			DateTime? auditSinceDateTime = null,
			int? personSubmissionLevelId = null,
			int? tableId = null)
		{
			// SelectIds takes no maxRows from callers and always sends this fixed cap of 10000, so
			// an id list longer than that is cut short by whatever limit ip_JobOfferSelect applies
			// to MaxRows.
			const int maximumAllowedMaxrows = 10000;
			var parameters = new List<IDataParameter>()
			{
				new DataParameter("CurrentUserId", currentUserId, ParameterDirection.Input),
				new DataParameter("PersonId", personId, ParameterDirection.Input),
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
				new DataParameter("MaxRows", maximumAllowedMaxrows, ParameterDirection.Input),
				new DataParameter("AuditSinceDateTime", auditSinceDateTime, ParameterDirection.Input),
				new DataParameter("PersonSubmissionLevelId", personSubmissionLevelId, ParameterDirection.Input),
				new DataParameter("FilterText", filterText, ParameterDirection.Input),
				new DataParameter("IncludeHistoric", includeHistoric, ParameterDirection.Input),
				new DataParameter("TableId", tableId, ParameterDirection.Input),
				new DataParameter("IdsOnly", true, ParameterDirection.Input)
			};
			// With IdsOnly set, ip_JobOfferSelect is read as a single scalar string rather than
			// rows, so the procedure must return the ids as one value in its first column; the
			// string's format is set by the procedure, not here.
			return this.ExecuteScalar<string>
				("ip_JobOfferSelect", parameters, CommandType.StoredProcedure);
		}

		#endregion

		#region public ICollection<IJobOfferSelectDto> SelectByPersonId(...)

		/// <summary>
		/// Selects the specified current user id.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="personId">The person id.</param>
		/// <param name="startRowNumber">The start row number.</param>
		/// <param name="endRowNumber">The end row number.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		public ICollection<IJobOfferSelectDto> SelectByPersonId(
			int? currentUserId,
			int personId,
			int? startRowNumber = null,
			int? endRowNumber = null,
			string filterText = null,
			bool includeHistoric = true)
		{
			// Fixed cap of 1000 rows for the by-person list; the other arguments left null mean
			// only the person filter applies, and audit date and submission level are left unset.
			return this.Select(currentUserId, personId, null, null, null, 1000, startRowNumber, endRowNumber, filterText, includeHistoric);
		}

		#endregion

		#region SelectIdsByPersonId(int? currentUserId, int personId, int tableId, string filterText = null, bool includeHistoric = true)

		/// <summary>
		/// Selects the ids by person id.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="personId">The person id.</param>
		/// <param name="tableId">The table id.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		public string SelectIdsByPersonId(int? currentUserId, int personId, int tableId, string filterText = null, bool includeHistoric = true)
		{
			// Calls with the named argument tableId so that the audit date and submission level
			// keep their null defaults; the row cap comes from SelectIds.
			return this.SelectIds(currentUserId, personId, null, null, null, filterText, includeHistoric, tableId: tableId);
		}

		#endregion

		#region public ICollection<IJobOfferSelectDto> SelectByJobId(...)

		/// <summary>
		/// Selects the specified current user id.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="jobId">The job id.</param>
		/// <param name="startRowNumber">The start row number.</param>
		/// <param name="endRowNumber">The end row number.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		public ICollection<IJobOfferSelectDto> SelectByJobId(
			int? currentUserId,
			int jobId,
			int? startRowNumber = null,
			int? endRowNumber = null,
			string filterText = null,
			bool includeHistoric = true)
		{
			// Same fixed cap of 1000 rows as the other by-id lists, filtering on the job alone.
			return this.Select(currentUserId, null, jobId, null, null, 1000, startRowNumber, endRowNumber, filterText, includeHistoric);
		}

		#endregion

		#region SelectIdsByJobId(int? currentUserId, int jobId, int tableId, string filterText = null, bool includeHistoric = true)

		/// <summary>
		/// Selects the ids by job id.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="jobId">The job id.</param>
		/// <param name="tableId">The table id.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		public string SelectIdsByJobId(int? currentUserId, int jobId, int tableId, string filterText = null, bool includeHistoric = true)
		{
			// Filters on the job alone and returns the id string from SelectIds, which caps the
			// list at 10000.
			return this.SelectIds(currentUserId, null, jobId, null, null, filterText, includeHistoric, tableId: tableId);
		}

		#endregion

		#region public ICollection<IJobOfferSelectDto> SelectByCompanyId(...)

		/// <summary>
		/// Selects the specified current user id.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="companyId">The company id.</param>
		/// <param name="startRowNumber">The start row number.</param>
		/// <param name="endRowNumber">The end row number.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		public ICollection<IJobOfferSelectDto> SelectByCompanyId(
			int? currentUserId,
			int companyId,
			int? startRowNumber = null,
			int? endRowNumber = null,
			string filterText = null,
			bool includeHistoric = true)
		{
			// Same fixed cap of 1000 rows as the other by-id lists, filtering on the company
			// alone.
			return this.Select(currentUserId, null, null, companyId, null, 1000, startRowNumber, endRowNumber, filterText, includeHistoric);
		}

		#endregion

		#region SelectIdsByCompanyId(int? currentUserId, int companyId, int tableId, string filterText = null, bool includeHistoric = true)

		/// <summary>
		/// Selects the ids by company id.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="companyId">The company id.</param>
		/// <param name="tableId">The table id.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		public string SelectIdsByCompanyId(int? currentUserId, int companyId, int tableId, string filterText = null, bool includeHistoric = true)
		{
			// Filters on the company alone; the row cap comes from SelectIds.
			return this.SelectIds(currentUserId, null, null, companyId, null, filterText, includeHistoric, tableId: tableId);
		}

		#endregion

		#region public ICollection<IJobOfferSelectDto> SelectByContactId(...)

		/// <summary>
		/// Selects the specified current user id.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="contactId">The contact id.</param>
		/// <param name="startRowNumber">The start row number.</param>
		/// <param name="endRowNumber">The end row number.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		public ICollection<IJobOfferSelectDto> SelectByContactId(
			int? currentUserId,
			int contactId,
			int? startRowNumber = null,
			int? endRowNumber = null,
			string filterText = null,
			bool includeHistoric = true)
		{
			// The contact id is passed in the companyContactId position, the fifth argument of
			// Select.
			return this.Select(currentUserId, null, null, null, contactId, 1000, startRowNumber, endRowNumber, filterText, includeHistoric);
		}

		#endregion

		#region SelectIdsByContactId(int? currentUserId, int contactId, int tableId, string filterText = null, bool includeHistoric = true)

		/// <summary>
		/// Selects the ids by contact id.
		/// </summary>
		/// <param name="currentUserId">The current user id.</param>
		/// <param name="contactId">The contact id.</param>
		/// <param name="tableId">The table id.</param>
		/// <param name="filterText">The filter text.</param>
		/// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
		public string SelectIdsByContactId(int? currentUserId, int contactId, int tableId, string filterText = null, bool includeHistoric = true)
		{
			// The contact id fills the companyContactId argument of SelectIds.
			return this.SelectIds(currentUserId, null, null, null, contactId, filterText, includeHistoric, tableId: tableId);
		}

		#endregion

		#region SelectEmailData(int jobOfferId)

		/// <summary>
		/// Selects the email data.
		/// </summary>
		/// <param name="jobOfferId">The job offer id.</param>
		public IJobOfferEmailDataSelectDto SelectEmailData(int jobOfferId)
		{
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", jobOfferId, ParameterDirection.Input)
			};
			// Only the first row is returned; what comes back when no row matches depends on
			// ExecuteFirst.
			return this.ExecuteFirst<IJobOfferEmailDataSelectDto, JobOfferEmailDataSelectDto>
				("ip_JobOfferEmailConfirmationDataSelect", parameters, CommandType.StoredProcedure);
		}

		#endregion

		#region UpdateConfirmationSent(int id, int modifiedUserId, DateTime? lastSentDateTime)

		/// <summary>
		/// Updates the confirmation sent.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="modifiedUserId">The modified user identifier.</param>
		/// <param name="lastSentDateTime">The last sent date time.</param>
		public bool UpdateConfirmationSent(int id, int modifiedUserId, DateTime? lastSentDateTime)
		{
			// lastSentDateTime may be null, which passes a null sent time to the procedure.
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("LastConfirmationSentDateTime", lastSentDateTime, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
			};
			// The boolean result comes from the base ExecuteNonQuery, not from any check made
			// here.
			return base.ExecuteNonQuery("ip_JobOfferLastSendDateTimeUpdate", parameters, CommandType.StoredProcedure);
		}

		#endregion

		#region JobOfferDataSelect(int? jobOfferId, int jobId, int? personId, int? contactId)

		/// <summary>
		/// Selects the job offer data.
		/// </summary>
		/// <param name="jobOfferId">The job offer id.</param>
		/// <param name="jobId">The job id.</param>
		/// <param name="personId">The person id.</param>
		/// <param name="contactId">The contact id.</param>
		public IJobOfferDataSelectDto JobOfferDataSelect(int? jobOfferId, int jobId, int? personId, int? contactId)
		{
			var parameters = new List<IDataParameter>
			{
				new DataParameter("JobOfferId", jobOfferId, ParameterDirection.Input),
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("PersonId", personId, ParameterDirection.Input),
				new DataParameter("ContactId", contactId, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
			};
			// jobId is always required here, while the offer, person and contact ids may be null;
			// only the first row is returned.
			return this.ExecuteFirst<IJobOfferDataSelectDto, JobOfferDataSelectDto>
				("ip_JobOfferDataSelect", parameters, CommandType.StoredProcedure);
		}

		#endregion

		#region Insert(...)

		/// <summary>
		/// Inserts the specified dto.
		/// </summary>
		/// <param name="dto">The dto.</param>
		public override bool Insert(IJobOfferDto dto)
		{
			// Same fields as Update except that Id and ModifiedUserId are left out and
			// CreatedUserId is used, since the procedure assigns the id.
			var parameters = new List<IDataParameter>
			{
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
				new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
				new DataParameter("StartDateTime", dto.StartDateTime, ParameterDirection.Input),
				new DataParameter("EndDateTime", dto.EndDateTime, ParameterDirection.Input),
				new DataParameter("ChargeValue", dto.ChargeValue, ParameterDirection.Input),
				new DataParameter("PaymentValue", dto.PaymentValue, ParameterDirection.Input),
				new DataParameter("ChargeInterval", dto.ChargeInterval, ParameterDirection.Input),
				new DataParameter("PaymentInterval", dto.PaymentInterval, ParameterDirection.Input),
				new DataParameter("PaymentCurrencyId", dto.PaymentCurrencyId, ParameterDirection.Input),
				new DataParameter("ChargeCurrencyId", dto.ChargeCurrencyId, ParameterDirection.Input),
				new DataParameter("Details", dto.Details, ParameterDirection.Input),
				new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
				new DataParameter("SpecialConditions", dto.SpecialConditions, ParameterDirection.Input),
				new DataParameter("PerksAndBenefits", dto.PerksAndBenefits, ParameterDirection.Input),
				new DataParameter("Conditions", dto.Conditions, ParameterDirection.Input),
				new DataParameter("IsConditional", dto.IsConditional, ParameterDirection.Input),
				new DataParameter("ApprovedByUserId", dto.ApprovedByUserId, ParameterDirection.Input),
				new DataParameter("PersonSubmissionLevelId", dto.PersonSubmissionLevelId, ParameterDirection.Input),
				new DataParameter("ObtainedByUserId", dto.ObtainedByUserId, ParameterDirection.Input),
				new DataParameter("OfferNumber", dto.OfferNumber, ParameterDirection.Input)
			};

			// The id of the new offer is taken from the scalar that ip_JobOfferInsert returns and
			// written back onto the dto, so callers can use dto.Id straight after a successful
			// insert.
			dto.Id = ExecuteScalar<int>("ip_JobOfferInsert", parameters, CommandType.StoredProcedure);
			// Success means the returned id is positive; a zero or negative scalar reports false,
			// but dto.Id has already been overwritten with that value.
			return dto.Id > 0;
		}

		#endregion

		#region Update(...)

		/// <summary>
		/// Updates the specified dto.
		/// </summary>
		/// <param name="dto">The dto.</param>
		public override bool Update(IJobOfferDto dto)
		{
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
				new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
				new DataParameter("StartDateTime", dto.StartDateTime, ParameterDirection.Input),
				new DataParameter("EndDateTime", dto.EndDateTime, ParameterDirection.Input),
				new DataParameter("ChargeValue", dto.ChargeValue, ParameterDirection.Input),
				new DataParameter("PaymentValue", dto.PaymentValue, ParameterDirection.Input),
				new DataParameter("ChargeInterval", dto.ChargeInterval, ParameterDirection.Input),
				new DataParameter("PaymentInterval", dto.PaymentInterval, ParameterDirection.Input),
				new DataParameter("PaymentCurrencyId", dto.PaymentCurrencyId, ParameterDirection.Input),
				new DataParameter("ChargeCurrencyId", dto.ChargeCurrencyId, ParameterDirection.Input),
				new DataParameter("Details", dto.Details, ParameterDirection.Input),
				new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
				new DataParameter("SpecialConditions", dto.SpecialConditions, ParameterDirection.Input),
				new DataParameter("PerksAndBenefits", dto.PerksAndBenefits, ParameterDirection.Input),
				new DataParameter("Conditions", dto.Conditions, ParameterDirection.Input),
				new DataParameter("IsConditional", dto.IsConditional, ParameterDirection.Input),
				new DataParameter("ApprovedByUserId", dto.ApprovedByUserId, ParameterDirection.Input),
				new DataParameter("PersonSubmissionLevelId", dto.PersonSubmissionLevelId, ParameterDirection.Input),
				new DataParameter("ObtainedByUserId", dto.ObtainedByUserId, ParameterDirection.Input),
				new DataParameter("OfferNumber", dto.OfferNumber, ParameterDirection.Input)
			};

			// The offer to change is picked by dto.Id, so an unsaved dto with no id set will not
			// match an existing offer.
			return base.ExecuteNonQuery("ip_JobOfferUpdate", parameters, CommandType.StoredProcedure);
		}

		#endregion

		#region Delete(...)

		/// <summary>
		/// Deletes the specified dto.
		/// </summary>
		/// <param name="dto">The dto.</param>
		public override bool Delete(IJobOfferDto dto)
		{
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input)
			};
			// Only dto.Id is sent; all other fields on the dto are ignored.
			return base.ExecuteNonQuery("ip_JobOfferDelete", parameters, CommandType.StoredProcedure);
		}

		#endregion

		#endregion
	}

	#endregion
}
