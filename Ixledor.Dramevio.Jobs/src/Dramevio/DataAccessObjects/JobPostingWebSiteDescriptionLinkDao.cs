/*
 * Stores and reads the links that pair a job posting web site with a job description, through
 * stored procedures called via the base data access helpers. Every method turns its argument, or
 * the DTO's properties, into named input parameters before calling a helper. Lookups can go by the
 * link's own Id or by the description it belongs to. Insert puts the new key on the DTO it was
 * given, which makes that DTO ready for a later Update or Delete without a reload.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{

	public class JobPostingWebSiteDescriptionLinkDao : BaseDataAccessObject<IJobPostingWebSiteDescriptionLinkDto, JobPostingWebSiteDescriptionLinkDto>, IJobPostingWebSiteDescriptionLinkDao
	{


		public JobPostingWebSiteDescriptionLinkDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy) : base(dataProxy)
		{
		}


		/// <summary>
		/// Uses the shared select procedure with an Id parameter and returns only the first row, so
		/// the result is a single link rather than a collection.
		/// </summary>
		public IJobPostingWebSiteDescriptionLinkSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", id, ParameterDirection.Input)
			};
			return ExecuteFirst<IJobPostingWebSiteDescriptionLinkSelectDto, JobPostingWebSiteDescriptionLinkSelectDto>("ip_JobPostingWebSiteDescriptionLinkSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Calls the same procedure as SelectFirst but passes JobDescriptionId instead of Id,
		/// returning every link that belongs to that description.
		/// </summary>
		public ICollection<IJobPostingWebSiteDescriptionLinkSelectDto> Select(int jobDescriptionId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("JobDescriptionId", jobDescriptionId, ParameterDirection.Input)
			};
			return Execute<IJobPostingWebSiteDescriptionLinkSelectDto, JobPostingWebSiteDescriptionLinkSelectDto>("ip_JobPostingWebSiteDescriptionLinkSelect", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// Both sides of the link, JobPostingWebSiteId and JobDescriptionId, come from the DTO, and
		/// the returned key decides success. For example, a scalar of 7 sets Id to 7 and returns
		/// true, while 0 sets Id to 0 and returns false.
		/// </summary>
		public override bool Insert(Interfaces.Jobs.DataTransferObjects.IJobPostingWebSiteDescriptionLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
					new DataParameter("JobPostingWebSiteId", dto.JobPostingWebSiteId, ParameterDirection.Input),
					new DataParameter("JobDescriptionId", dto.JobDescriptionId, ParameterDirection.Input),
					new DataParameter("IsActive", dto.IsActive, ParameterDirection.Input)
			};
			dto.Id = ExecuteScalar<int>("ip_JobPostingWebSiteDescriptionLinkInsert", parameters, CommandType.StoredProcedure);
			return dto.Id > 0;
		}


		/// <summary>
		/// Sends both foreign keys again along with Id, so an update can move a link to another
		/// site or description.
		/// </summary>
		public override bool Update(Interfaces.Jobs.DataTransferObjects.IJobPostingWebSiteDescriptionLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", dto.Id, ParameterDirection.Input),
					new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
					new DataParameter("JobPostingWebSiteId", dto.JobPostingWebSiteId, ParameterDirection.Input),
					new DataParameter("JobDescriptionId", dto.JobDescriptionId, ParameterDirection.Input),
					new DataParameter("IsActive", dto.IsActive, ParameterDirection.Input)
			};
			return ExecuteNonQuery("ip_JobPostingWebSiteDescriptionLinkUpdate", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// The row is chosen by dto.Id alone, and the helper's boolean is returned as is.
		/// </summary>
		public override bool Delete(Interfaces.Jobs.DataTransferObjects.IJobPostingWebSiteDescriptionLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", dto.Id, ParameterDirection.Input)
			};
			return ExecuteNonQuery("ip_JobPostingWebSiteDescriptionLinkDelete", parameters, CommandType.StoredProcedure);
		}


	}

}
