/*
 * Maps job description records to stored procedure calls: each method packs its arguments or DTO
 * fields into a list of named data parameters and passes it, with a procedure name, to the
 * inherited execute helpers. Both read methods call the same select procedure, one by description
 * id and one by job id with filter flags. Insert, update and delete each use their own procedure.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	public class JobDescriptionDao : BaseDataAccessObject<IJobDescriptionDto, JobDescriptionDto>, IJobDescriptionDao
	{
		//*****************************************************************************
		// Constructor
		//*****************************************************************************
		/// <summary>
		/// Creates a new instance of this class using the specified db object.
		/// </summary>
		public JobDescriptionDao(IDataProxy dataProxy = null)
			: base(dataProxy)
		{
		}

		#region IJobDescriptionDao Members 

		/// <summary>
		/// Looks up one description by its own id through the shared select procedure and returns
		/// the first row as a JobDescriptionSelectDto; the job-level flag parameters are not sent
		/// here.
		/// </summary>
		public IJobDescriptionSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> dataParameters = new List<IDataParameter>
															{
																new DataParameter("Id", id),
															};

			return ExecuteFirst<IJobDescriptionSelectDto, JobDescriptionSelectDto>("ip_JobDescriptionSelect", dataParameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Returns every row the select procedure yields for the job; the three flags are passed
		/// through unchanged, so their effect on the rows is left to the procedure.
		/// </summary>
		public ICollection<IJobDescriptionSelectDto> Select(int jobId, bool includePlainTextDescription, bool includeHtmlDescription, bool onlySignedOff)
		{
			IList<IDataParameter> dataParameters = new List<IDataParameter>
															{
																new DataParameter("JobId", jobId),
																new DataParameter("IncludePlainTextDescription", includePlainTextDescription),
																new DataParameter("IncludeHtmlDescription", includeHtmlDescription),
																new DataParameter("OnlySignedOff", onlySignedOff)
															};

			return Execute<IJobDescriptionSelectDto, JobDescriptionSelectDto>("ip_JobDescriptionSelect", dataParameters, CommandType.StoredProcedure);
		}
		#endregion

		#region BaseDataAccessObject Overrides

		public override bool Insert(IJobDescriptionDto dto)
		{
			IList<IDataParameter> dataParameters = new List<IDataParameter>
															{
																new DataParameter("CreatedUserId", dto.CreatedUserId),
																new DataParameter("JobId", dto.JobId),
																new DataParameter("Title", dto.Title),
																new DataParameter("TextPlain", dto.TextPlain),
																new DataParameter("TextHtml", dto.TextHtml),
																new DataParameter("IsPostToWeb", dto.IsPostToWeb),
																new DataParameter("IsOkToPostToWeb", dto.IsOkToPostToWeb)
															};

			// The insert procedure's scalar result is written back into dto.Id, so the caller's
			// object carries the new key after the call.
			dto.Id = ExecuteScalar<int>("ip_JobDescriptionInsert", dataParameters, CommandType.StoredProcedure);

			// A positive id means success; a result of 0 or below reports failure, and dto.Id
			// still holds that value.
			return (dto.Id > 0);
		}

		/// <summary>
		/// Unlike Insert, this also sends record status, language and sign-off user, and sends no
		/// creating user.
		/// </summary>
		public override bool Update(IJobDescriptionDto dto)
		{
			IList<IDataParameter> dataParameters = new List<IDataParameter>
															{
																new DataParameter("Id", dto.Id),
																new DataParameter("RecordStatus", dto.RecordStatus),
																new DataParameter("ModifiedUserId", dto.ModifiedUserId),
																new DataParameter("Title", dto.Title),
																new DataParameter("TextPlain", dto.TextPlain),
																new DataParameter("TextHtml", dto.TextHtml),
																new DataParameter("LanguageId", dto.LanguageId),
																new DataParameter("SignedOffByUserId", dto.SignedOffByUserId),
																new DataParameter("IsPostToWeb", dto.IsPostToWeb),
																new DataParameter("IsOkToPostToWeb", dto.IsOkToPostToWeb)
															};

			// Returns whatever ExecuteNonQuery reports, and the DTO is left unchanged.
			return ExecuteNonQuery("ip_JobDescriptionUpdate", dataParameters, CommandType.StoredProcedure);
		}

		public override bool Delete(IJobDescriptionDto dto)
		{
			IList<IDataParameter> dataParameters = new List<IDataParameter>
															{
																new DataParameter("Id", dto.Id)
															};

			// Only dto.Id is sent, and the other DTO fields play no part in the delete.
			return ExecuteNonQuery("ip_JobDescriptionDelete", dataParameters, CommandType.StoredProcedure);
		}
		#endregion
	}
}
