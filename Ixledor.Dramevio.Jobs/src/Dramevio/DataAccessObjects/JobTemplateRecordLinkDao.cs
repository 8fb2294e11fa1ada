/*
 * Reads and writes job template record link rows through stored procedures, building named input
 * parameters from a key or DTO fields and passing them to the inherited Execute helpers. Both read
 * methods call the same select procedure, one with a single Id and one with a linked table and
 * record pair. Insert writes the generated id back onto the DTO it was given.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	public class JobTemplateRecordLinkDao : BaseDataAccessObject<IJobTemplateRecordLinkDto, JobTemplateRecordLinkDto>, IJobTemplateRecordLinkDao
	{
		/// <summary>
		/// The proxy is optional here and is passed to the base class unchanged, including when it
		/// is null.
		/// </summary>
		public JobTemplateRecordLinkDao(IDataProxy dataProxy = null) : base(dataProxy) { }

		/// <summary>
		/// Returns the first row mapped to the select DTO type, which is a different type from the
		/// DTO used for writes.
		/// </summary>
		public IJobTemplateRecordLinkSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input)
			};

			return ExecuteFirst<IJobTemplateRecordLinkSelectDto, JobTemplateRecordLinkSelectDto>("ip_JobTemplateRecordLinkSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Calls the same procedure as SelectFirst but keyed by the linked table and record, so one
		/// table and record pair can give several rows in the returned collection.
		/// </summary>
		public ICollection<IJobTemplateRecordLinkSelectDto> Select(int linkedTableId, int linkedRecordId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("LinkedTableId", linkedTableId, ParameterDirection.Input),
				new DataParameter("LinkedRecordId", linkedRecordId, ParameterDirection.Input)
			};

			return Execute<IJobTemplateRecordLinkSelectDto, JobTemplateRecordLinkSelectDto>("ip_JobTemplateRecordLinkSelect", parameters, CommandType.StoredProcedure);
		}

		public override bool Insert(IJobTemplateRecordLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("JobTemplateId", dto.JobTemplateId, ParameterDirection.Input),
				new DataParameter("LinkedTableId", dto.LinkedTableId, ParameterDirection.Input),
				new DataParameter("LinkedRecordId", dto.LinkedRecordId, ParameterDirection.Input),
			};

			// The scalar result overwrites the caller's dto.Id, so the caller holds the new id on
			// the same object afterwards. For example, a result of 57 sets Id to 57 and returns
			// true, while 0 sets Id to 0 and returns false.
			dto.Id = ExecuteScalar<int>("ip_JobTemplateRecordLinkInsert", parameters, CommandType.StoredProcedure);

			return dto.Id > 0;
		}

		public override bool Update(IJobTemplateRecordLinkDto dto)
		{
			// Update sends Id as the key along with RecordStatus and ModifiedUserId. CreatedUserId
			// is not sent, so this call passes no creator.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("JobTemplateId", dto.JobTemplateId, ParameterDirection.Input),
				new DataParameter("LinkedTableId", dto.LinkedTableId, ParameterDirection.Input),
				new DataParameter("LinkedRecordId", dto.LinkedRecordId, ParameterDirection.Input),
			};

			return ExecuteNonQuery("ip_JobTemplateRecordLinkUpdate", parameters, CommandType.StoredProcedure);
		}
	}
}
