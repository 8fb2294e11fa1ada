/*
 * Reads live jobs through two stored procedures: a filtered, paged and sorted job list, and the
 * activity figures for one job. Each method builds a list of input-only parameters and hands it to
 * the base class execute helpers, which map the returned rows onto the concrete dto types named in
 * the generic arguments. No state is kept between calls beyond the data proxy given to the base
 * constructor. The list query also reads the current user's id from StaticUserProxy at call time,
 * so that user must be available whenever Select runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	/// <summary>
	/// Read-only access to live jobs: a filtered, paged and sorted list plus activity figures for a
	/// single job.
	/// </summary>
	public class LiveJobDao : BaseDataAccessObject, ILiveJobDao
	{
		/// <summary>
		/// The proxy is optional here and is handed to the base class as given, null included,
		/// whereas PersonSubmissionAgreementDao requires one to be passed.
		/// </summary>
		public LiveJobDao(IDataProxy dataProxy = null) : base(dataProxy) { }

		/// <summary>
		/// Every filter is passed straight to the procedure; nullable arguments go through as null,
		/// and how null, empty lists and the option bytes narrow the result is decided by the
		/// procedure.
		/// </summary>
		public ICollection<ILiveJobSelectDto> Select(string userIdList, int userSelectionOption, int? companyId, int? companyContactId, bool isContract, bool isPermanent, bool isTemporary, DateTime? createdFromDate, DateTime? createdToDate, int? agencyCompanyId, string jobFunctionListItemIdList, byte jobFunctionListItemOption, string businessTypeListItemIdList, byte? businessTypeListItemOption, string reference, bool? justHotJobs, int startRow, int endRow, string jobTitle, int sortColumn, byte sortOrder, bool includeStats, int currencyId, decimal? probability, string jobStatusListItemIdList, byte? jobStatusListItemOption, bool isDeadlinePassed, bool includeCreatedByUser, bool includeObtainedByUser, bool includeOwnerByUser)
		{
			// The parameters are not built in the method's argument order; each is matched to the
			// procedure by name. UserId is not an argument but the current user's id, and
			// probability is sent under the name FillChance, so a rename on either side must be
			// mirrored in this list.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
				new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
				new DataParameter("IsContract", isContract, ParameterDirection.Input),
				new DataParameter("IsPermanent", isPermanent, ParameterDirection.Input),
				new DataParameter("IsTemporary", isTemporary, ParameterDirection.Input),
				new DataParameter("UserIdList", userIdList, ParameterDirection.Input),
				new DataParameter("UserSelectionOption", userSelectionOption, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("CreatedFromDate", createdFromDate, ParameterDirection.Input),
				new DataParameter("CreatedToDate", createdToDate, ParameterDirection.Input),
				new DataParameter("AgencyCompanyId", agencyCompanyId, ParameterDirection.Input),
				new DataParameter("JobFunctionListItemIdList", jobFunctionListItemIdList, ParameterDirection.Input),
				new DataParameter("JobFunctionListItemOption", jobFunctionListItemOption, ParameterDirection.Input),
				new DataParameter("BusinessTypeListItemIdList", businessTypeListItemIdList, ParameterDirection.Input),
				new DataParameter("BusinessTypeListItemOption", businessTypeListItemOption, ParameterDirection.Input),
				new DataParameter("Reference", reference, ParameterDirection.Input),
				new DataParameter("JustHotJobs", justHotJobs, ParameterDirection.Input),
				new DataParameter("StartRow", startRow, ParameterDirection.Input),
				new DataParameter("EndRow", endRow, ParameterDirection.Input),
				new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
				new DataParameter("SortColumn", sortColumn, ParameterDirection.Input),
				new DataParameter("SortOrder", sortOrder, ParameterDirection.Input),
				new DataParameter("IncludeStats", includeStats, ParameterDirection.Input),
				new DataParameter("CurrencyId", currencyId, ParameterDirection.Input),
				new DataParameter("FillChance", probability, ParameterDirection.Input),
				new DataParameter("JobStatusListItemIdList", jobStatusListItemIdList, ParameterDirection.Input),
				new DataParameter("JobStatusListItemOption", jobStatusListItemOption, ParameterDirection.Input),
				new DataParameter("IsDeadlinePassed", isDeadlinePassed, ParameterDirection.Input),
				new DataParameter("IncludeCreatedByUser", includeCreatedByUser, ParameterDirection.Input),
				new DataParameter("IncludeObtainedByUser", includeObtainedByUser, ParameterDirection.Input),
				new DataParameter("IncludeOwnerByUser", includeOwnerByUser, ParameterDirection.Input)
			};

			// Paging is left to the procedure through StartRow and EndRow, so a call with startRow
			// 1 and endRow 25 gets back only the rows of that window rather than the whole
			// filtered set. SortColumn and SortOrder are plain numbers, and their meaning is
			// defined by the procedure.
			return Execute<ILiveJobSelectDto, LiveJobSelectDto>("ip_LiveJobSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Only the first activity row for the job is used.
		/// </summary>
		public ILiveJobActivity SelectActivity(int jobId)
		{
			// JobId is the only filter, so the activity figures describe that one job.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input)
			};

			// ExecuteFirst maps just the first row returned and drops any further ones.
			return ExecuteFirst<ILiveJobActivity, LiveJobActivity>("ip_LiveJobActivitySelect", parameters, CommandType.StoredProcedure);
		}
	}
}
