/*
 * Reads and writes job projects that belong to a company, through stored procedures reached via
 * the base data access helpers. Each method packs its argument or the DTO's fields into named
 * input parameters and passes them with a procedure name to a helper. Projects can be fetched one
 * at a time by Id or as the full set for a company. Insert writes the new key onto the caller's
 * DTO for later updates or deletes.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{

	public class JobProjectDao : BaseDataAccessObject<IJobProjectDto, JobProjectDto>, IJobProjectDao
	{
		public JobProjectDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy) : base(dataProxy)
		{
		}


		public IJobProjectSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", id, ParameterDirection.Input)
			};
			// Takes the first row from the shared select procedure when it is filtered by Id.
			return ExecuteFirst<IJobProjectSelectDto, JobProjectSelectDto>("ip_JobProjectSelect", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// Passes CompanyId to the same procedure, returning all projects for that company.
		/// </summary>
		public ICollection<IJobProjectSelectDto> Select(int companyId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("CompanyId", companyId, ParameterDirection.Input)
			};
			return Execute<IJobProjectSelectDto, JobProjectSelectDto>("ip_JobProjectSelect", parameters, CommandType.StoredProcedure);
		}



		public override bool Insert(Interfaces.Jobs.DataTransferObjects.IJobProjectDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input),
					new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
					new DataParameter("Name", dto.Name, ParameterDirection.Input),
					new DataParameter("Description", dto.Description, ParameterDirection.Input)
			};
			// The scalar is written to dto.Id, which is the only place the caller can learn the
			// new key.
			dto.Id = ExecuteScalar<int>("ip_JobProjectInsert", parameters, CommandType.StoredProcedure);
			// Returns true whatever the scalar holds, so a result of 0 still reports success while
			// leaving Id at 0.
			return true;
		}


		/// <summary>
		/// CompanyId is not among the update parameters, so this method gives no way to move a
		/// project to another company.
		/// </summary>
		public override bool Update(Interfaces.Jobs.DataTransferObjects.IJobProjectDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", dto.Id, ParameterDirection.Input),
					new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
					new DataParameter("Name", dto.Name, ParameterDirection.Input),
					new DataParameter("Description", dto.Description, ParameterDirection.Input)
			};
			return ExecuteNonQuery("ip_JobProjectUpdate", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// Deletes by dto.Id only and passes on the helper's boolean.
		/// </summary>
		public override bool Delete(Interfaces.Jobs.DataTransferObjects.IJobProjectDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
					new DataParameter("Id", dto.Id, ParameterDirection.Input)
			};
			return ExecuteNonQuery("ip_JobProjectDelete", parameters, CommandType.StoredProcedure);
		}

		
	}

}
