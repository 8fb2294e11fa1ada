/*
 * Maps job posting web site records to stored procedure calls, using the helpers inherited from
 * BaseDataAccessObject and the data proxy passed to the constructor. Each method builds a list of
 * named input parameters from its argument or from the DTO's properties. It then hands that list
 * and a procedure name to one of the base class's execute helpers. Reads return select DTOs.
 * Insert writes the generated key back onto the caller's DTO, so the same object can be passed to
 * Update or Delete afterwards.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{

	public class JobPostingWebSiteDao : BaseDataAccessObject<IJobPostingWebSiteDto, JobPostingWebSiteDto>, IJobPostingWebSiteDao
	{

		
		public JobPostingWebSiteDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy) : base(dataProxy)
		{
		}


		/// <summary>
		/// Calls the same select procedure as Select, narrowed by an Id parameter, and takes only
		/// the first row the base helper yields.
		/// </summary>
		public IJobPostingWebSiteSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", id, ParameterDirection.Input)
			};
			return ExecuteFirst<IJobPostingWebSiteSelectDto, JobPostingWebSiteSelectDto>("ip_JobPostingWebSiteSelect", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// Only the procedure name is passed, with no parameters and no command type, so the rows
		/// returned depend on the procedure alone.
		/// </summary>
		public ICollection<IJobPostingWebSiteSelectDto> Select()
		{
			return Execute<IJobPostingWebSiteSelectDto, JobPostingWebSiteSelectDto>("ip_JobPostingWebSiteSelect");
		}


		/// <summary>
		/// The scalar result is stored in dto.Id before the check, so the caller's object changes
		/// even when the insert reports failure. A result of 42 gives Id 42 and true; a result of 0
		/// gives Id 0 and false.
		/// </summary>
		public override bool Insert(Interfaces.Jobs.DataTransferObjects.IJobPostingWebSiteDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
					new DataParameter("Name", dto.Name, ParameterDirection.Input),
					new DataParameter("IsActive", dto.IsActive, ParameterDirection.Input),
					new DataParameter("Description", dto.Description, ParameterDirection.Input),
					new DataParameter("LanguageId", dto.LanguageId, ParameterDirection.Input)
			};
			dto.Id = ExecuteScalar<int>("ip_JobPostingWebSiteInsert", parameters, CommandType.StoredProcedure);
			return dto.Id > 0;
		}


		/// <summary>
		/// Sends Id to pick the row and ModifiedUserId in place of CreatedUserId, and returns the
		/// ExecuteNonQuery result unchanged.
		/// </summary>
		public override bool Update(Interfaces.Jobs.DataTransferObjects.IJobPostingWebSiteDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", dto.Id, ParameterDirection.Input),
					new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
					new DataParameter("Name", dto.Name, ParameterDirection.Input),
					new DataParameter("IsActive", dto.IsActive, ParameterDirection.Input),
					new DataParameter("Description", dto.Description, ParameterDirection.Input),
					new DataParameter("LanguageId", dto.LanguageId, ParameterDirection.Input)
			};
			return ExecuteNonQuery("ip_JobPostingWebSiteUpdate", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// Only dto.Id is sent, so no other property of the DTO affects the delete.
		/// </summary>
		public override bool Delete(Interfaces.Jobs.DataTransferObjects.IJobPostingWebSiteDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", dto.Id, ParameterDirection.Input)
			};
			return ExecuteNonQuery("ip_JobPostingWebSiteDelete", parameters, CommandType.StoredProcedure);
		}


	}

}
