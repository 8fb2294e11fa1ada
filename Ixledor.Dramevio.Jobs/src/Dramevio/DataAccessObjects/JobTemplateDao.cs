/*
 * Persists job templates and searches them by company and several classification fields, using
 * stored procedures called through the base data access helpers. Every method copies its arguments
 * or the DTO's properties into named input parameters and passes them to an execute helper with a
 * procedure name. SelectFirst and Select share one procedure, which is told apart only by the
 * parameters sent: Id for a single row, or the eight filters for a list. Insert and Update carry
 * the same set of template fields, and Insert writes the generated key onto the caller's DTO.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{

	public class JobTemplateDao : BaseDataAccessObject<IJobTemplateDto, JobTemplateDto>, IJobTemplateDao
	{

		/// <summary>
		/// The proxy parameter defaults to null, so the class can be constructed with no arguments.
		/// The null is handed to the base constructor as is, and the base decides whether such an
		/// instance can run queries.
		/// </summary>
		public JobTemplateDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy = null) : base(dataProxy)
		{
		}


		/// <summary>
		/// Returns only the first row the shared select procedure yields for this Id.
		/// </summary>
		public IJobTemplateSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", id, ParameterDirection.Input)
			};
			return ExecuteFirst<IJobTemplateSelectDto, JobTemplateSelectDto>("ip_JobTemplateSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// All eight filters are always sent, even when null, so how a missing filter narrows the
		/// list is left to the procedure. workTypeIdList is passed as one string and is not split
		/// or checked here. The filter set is narrower than the stored fields; JobReasonListItemId,
		/// for instance, cannot be searched on.
		/// </summary>
		public ICollection<IJobTemplateSelectDto> Select(int? companyId, int? categoryListItemId, int? industryListItemId, int? businessTypeListItemId, string jobTitle, string workTypeIdList, int? careerLevelListItemId, int? jobFunctionListItemId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("CompanyId", companyId, ParameterDirection.Input),
					new DataParameter("CategoryListItemId", categoryListItemId, ParameterDirection.Input),
					new DataParameter("IndustryListItemId", industryListItemId, ParameterDirection.Input),
					new DataParameter("BusinessTypeListItemId", businessTypeListItemId, ParameterDirection.Input),
					new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
					new DataParameter("WorkTypeIdList", workTypeIdList, ParameterDirection.Input),
					new DataParameter("CareerLevelListItemId", careerLevelListItemId, ParameterDirection.Input),
					new DataParameter("JobFunctionListItemId", jobFunctionListItemId, ParameterDirection.Input)
			};
			return Execute<IJobTemplateSelectDto, JobTemplateSelectDto>("ip_JobTemplateSelect", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// Builds sixteen parameters: CreatedUserId followed by the fifteen template fields that
		/// Update also sends, in the same order.
		/// </summary>
		public override bool Insert(Interfaces.Jobs.DataTransferObjects.IJobTemplateDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
					new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input),
					new DataParameter("CategoryListItemId", dto.CategoryListItemId, ParameterDirection.Input),
					new DataParameter("IndustryListItemId", dto.IndustryListItemId, ParameterDirection.Input),
					new DataParameter("BusinessTypeListItemId", dto.BusinessTypeListItemId, ParameterDirection.Input),
					new DataParameter("JobReasonListItemId", dto.JobReasonListItemId, ParameterDirection.Input),
					new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
					new DataParameter("JobType", dto.JobType, ParameterDirection.Input),
					new DataParameter("WorkType", dto.WorkType, ParameterDirection.Input),
					new DataParameter("CheckInOption", dto.CheckInOption, ParameterDirection.Input),
					new DataParameter("YearsExperience", dto.YearsExperience, ParameterDirection.Input),
					new DataParameter("WorkCapacity", dto.WorkCapacity, ParameterDirection.Input),
					new DataParameter("CareerLevelListItemId", dto.CareerLevelListItemId, ParameterDirection.Input),
					new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId, ParameterDirection.Input),
					new DataParameter("IsFixedTermContract", dto.IsFixedTermContract, ParameterDirection.Input),
					new DataParameter("TemplateData", dto.TemplateData, ParameterDirection.Input)
			};
			// Stores the returned key on the DTO before testing it. A scalar of 15 gives Id 15 and
			// true; a scalar of 0 gives Id 0 and false, and the DTO is still changed.
			dto.Id = ExecuteScalar<int>("ip_JobTemplateInsert", parameters, CommandType.StoredProcedure);
			return dto.Id > 0;
		}


		/// <summary>
		/// Sends eighteen parameters: Id, RecordStatus and ModifiedUserId, then every template
		/// field. Any property left at its default is sent as that default, so callers should start
		/// from a fully loaded DTO rather than a partial one.
		/// </summary>
		public override bool Update(Interfaces.Jobs.DataTransferObjects.IJobTemplateDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", dto.Id, ParameterDirection.Input),
					new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
					new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input),
					new DataParameter("CategoryListItemId", dto.CategoryListItemId, ParameterDirection.Input),
					new DataParameter("IndustryListItemId", dto.IndustryListItemId, ParameterDirection.Input),
					new DataParameter("BusinessTypeListItemId", dto.BusinessTypeListItemId, ParameterDirection.Input),
					new DataParameter("JobReasonListItemId", dto.JobReasonListItemId, ParameterDirection.Input),
					new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
					new DataParameter("JobType", dto.JobType, ParameterDirection.Input),
					new DataParameter("WorkType", dto.WorkType, ParameterDirection.Input),
					new DataParameter("CheckInOption", dto.CheckInOption, ParameterDirection.Input),
					new DataParameter("YearsExperience", dto.YearsExperience, ParameterDirection.Input),
					new DataParameter("WorkCapacity", dto.WorkCapacity, ParameterDirection.Input),
					new DataParameter("CareerLevelListItemId", dto.CareerLevelListItemId, ParameterDirection.Input),
					new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId, ParameterDirection.Input),
					new DataParameter("IsFixedTermContract", dto.IsFixedTermContract, ParameterDirection.Input),
					new DataParameter("TemplateData", dto.TemplateData, ParameterDirection.Input)
			};
			// Passes the ExecuteNonQuery result straight back, with no extra check on the DTO.
			return ExecuteNonQuery("ip_JobTemplateUpdate", parameters, CommandType.StoredProcedure);
		}

	}

}
