/*
 * Reads and writes person submission agreement rows through stored procedures, each method filling
 * a parameter list from a key or DTO fields and passing it to an inherited Execute helper. Reads
 * return select DTOs, either the first row by Id or every row for a person submission, while
 * writes return a bool. Insert stores the generated id back on the given DTO. Update and Delete
 * identify the row by the DTO's Id, so an inserted DTO can be updated or deleted afterwards
 * without reloading it.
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
	public class PersonSubmissionAgreementDao : BaseDataAccessObject<IPersonSubmissionAgreementDto, PersonSubmissionAgreementDto>, IPersonSubmissionAgreementDao
	{
		/// <summary>
		/// Unlike the job template link DAO, this one requires a data proxy argument.
		/// </summary>
		public PersonSubmissionAgreementDao(IDataProxy dataProxy) : base(dataProxy) { }

		public IPersonSubmissionAgreementSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();

			parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));

			return ExecuteFirst<IPersonSubmissionAgreementSelectDto, PersonSubmissionAgreementSelectDto>("ip_PersonSubmissionAgreementSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Calls the same procedure as SelectFirst but keyed by PersonSubmissionId, returning every
		/// matching row as a collection rather than only the first.
		/// </summary>
		public ICollection<IPersonSubmissionAgreementSelectDto> Select(int personSubmissionId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();

			parameters.Add(new DataParameter("PersonSubmissionId", personSubmissionId, ParameterDirection.Input));

			return Execute<IPersonSubmissionAgreementSelectDto, PersonSubmissionAgreementSelectDto>("ip_PersonSubmissionAgreementSelect", parameters, CommandType.StoredProcedure);
		}

		public override bool Insert(IPersonSubmissionAgreementDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();

			parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
			// Insert sends AgreementSource, Comment and AgreementStatus along with the owning
			// PersonSubmissionId. No Id is sent, because the procedure returns it.
			parameters.Add(new DataParameter("AgreementSource", dto.AgreementSource, ParameterDirection.Input));
			parameters.Add(new DataParameter("PersonSubmissionId", dto.PersonSubmissionId, ParameterDirection.Input));
			parameters.Add(new DataParameter("Comment", dto.Comment, ParameterDirection.Input));
			parameters.Add(new DataParameter("AgreementStatus", dto.AgreementStatus, ParameterDirection.Input));

			// The returned scalar replaces dto.Id. A value of 0 makes Insert return false but
			// still leaves 0 on the DTO.
			dto.Id = ExecuteScalar<int>("ip_PersonSubmissionAgreementInsert", parameters, CommandType.StoredProcedure);

			return dto.Id > 0;
		}

		public override bool Update(IPersonSubmissionAgreementDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();

			parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
			parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
			parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
			// ModifiedDateTime comes from the caller's DTO, so the caller must set it before
			// calling. PersonSubmissionId is not sent, so Update passes no new owning submission.
			parameters.Add(new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input));
			parameters.Add(new DataParameter("AgreementSource", dto.AgreementSource, ParameterDirection.Input));
			parameters.Add(new DataParameter("Comment", dto.Comment, ParameterDirection.Input));
			parameters.Add(new DataParameter("AgreementStatus", dto.AgreementStatus, ParameterDirection.Input));

			return ExecuteNonQuery("ip_PersonSubmissionAgreementUpdate", parameters, CommandType.StoredProcedure);
		}

		public override bool Delete(IPersonSubmissionAgreementDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();

			// Only the Id is sent, so Delete ignores the DTO's other fields.
			parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

			return ExecuteNonQuery("ip_PersonSubmissionAgreementDelete", parameters, CommandType.StoredProcedure);
		}
	}
}
