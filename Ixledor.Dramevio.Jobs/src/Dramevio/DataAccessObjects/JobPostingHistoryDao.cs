/*
 * Reads, adds and removes job posting history rows, using one stored procedure for each operation.
 * Each call goes through the base data access helpers: Execute for lists, ExecuteScalar for the
 * new id, and ExecuteNonQuery for deletes.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
	using System.Collections.Generic;
	using System.Data;
	using Ixledor.Common.DataProxies;
	using Ixledor.Common.Interfaces.DataAccessObjects;
	using Ixledor.Dramevio.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	#region JobPostingHistoryDao

	/// <summary>
	/// Data access for job posting history.
	/// </summary>
	public class JobPostingHistoryDao : BaseDataAccessObject<IJobPostingHistoryDto, JobPostingHistoryDto>,
		IJobPostingHistoryDao
	{
		#region Constructor

		/// <summary>
		/// The data proxy defaults to null and is handed unchanged to the base constructor.
		/// </summary>
		public JobPostingHistoryDao(IDataProxy dataProxy = null) : base(dataProxy)
		{
		}

		#endregion

		#region Select

		/// <summary>
		/// Selects the specified id.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="jobId">The job id.</param>
		/// <param name="postingProvider">The posting provider.</param>
		public ICollection<IJobPostingHistorySelectDto> Select(int? id, int? jobId, int? postingProvider)
		{
			// Each of the three filters may be null and is sent to the procedure as given.
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("jobId", jobId, ParameterDirection.Input),
				new DataParameter("PostingProvider", postingProvider, ParameterDirection.Input)
			};
			// Each result row is mapped to a JobPostingHistorySelectDto and returned as its
			// interface type.
			return base.Execute<IJobPostingHistorySelectDto, JobPostingHistorySelectDto>
				("ip_JobPostingHistorySelect", parameters, CommandType.StoredProcedure);
		}

		#endregion

		#region Insert(...)

		/// <summary>
		/// Inserts the specified dto.
		/// </summary>
		/// <param name="dto">The dto.</param>
		public override bool Insert(IJobPostingHistoryDto dto)
		{
			// Only the creator, job and posting provider are sent; the procedure supplies the new
			// row's id.
			var parameters = new List<IDataParameter>
			{
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
				new DataParameter("PostingProvider", dto.PostingProvider, ParameterDirection.Input),
			};

			// The insert procedure's scalar result is read as an int and stored on the dto, so the
			// caller gets the new id from the same object.
			dto.Id = this.ExecuteScalar<int>("ip_JobPostingHistoryInsert", parameters, CommandType.StoredProcedure);
			return true;
		}

		#endregion

		#region Delete(...)

		/// <summary>
		/// Deletes the specified dto.
		/// </summary>
		/// <param name="dto">The dto.</param>
		public override bool Delete(IJobPostingHistoryDto dto)
		{
			var parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input)
			};
			// Only dto.Id is used; the result comes from the base ExecuteNonQuery.
			return base.ExecuteNonQuery("ip_JobPostingHistoryDelete", parameters, CommandType.StoredProcedure);
		}

		#endregion
	}

	#endregion
}
