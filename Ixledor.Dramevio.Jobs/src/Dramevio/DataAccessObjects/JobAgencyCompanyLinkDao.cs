/*
 * Reads and writes the links between a job and an agency company through stored procedures,
 * passing each call's input parameters to the base class's execute helpers. SelectFirst and Select
 * share one select procedure: the first is keyed by Id and the second by a JobId and CompanyId
 * pair, and both map to a select DTO type. Insert stores the key returned by the insert procedure
 * in the DTO. Update and Delete then send that value back as Id, so Insert comes before them for a
 * new link.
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
	public class JobAgencyCompanyLinkDao : BaseDataAccessObject<IJobAgencyCompanyLinkDto, JobAgencyCompanyLinkDto>, IJobAgencyCompanyLinkDao
	{
		//constructors
		public JobAgencyCompanyLinkDao(IDataProxy dataProxy)
			: base(dataProxy, null)
		{ }


		public IJobAgencyCompanyLinkSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input)
			};

			return ExecuteFirst<IJobAgencyCompanyLinkSelectDto, JobAgencyCompanyLinkSelectDto>("ip_JobAgencyCompanyLinkSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Both arguments are nullable and are sent as given, so either JobId or CompanyId, or
		/// both, may reach the procedure as null.
		/// </summary>
		public ICollection<IJobAgencyCompanyLinkSelectDto> Select(int? jobId, int? companyId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("JobId", jobId, ParameterDirection.Input),
				new DataParameter("CompanyId", companyId, ParameterDirection.Input),
			};

			return Execute<IJobAgencyCompanyLinkSelectDto, JobAgencyCompanyLinkSelectDto>("ip_JobAgencyCompanyLinkSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Unlike the interview slot and alert options inserts, this one also sends RecordStatus on
		/// create, alongside the creator, agency company, agency contact, tier level and notes.
		/// </summary>
		public override bool Insert(IJobAgencyCompanyLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
				new DataParameter("AgencyCompanyId", dto.AgencyCompanyId, ParameterDirection.Input),
				new DataParameter("AgencyCompanyContactId", dto.AgencyCompanyContactId, ParameterDirection.Input),
				new DataParameter("TierLevel", dto.TierLevel, ParameterDirection.Input),
				new DataParameter("Notes", dto.Notes, ParameterDirection.Input)
			};

			//execute
			dto.Id = base.ExecuteScalar<int>("ip_JobAgencyCompanyLinkInsert", parameters, CommandType.StoredProcedure, null);

			// True only when the key written to dto.Id above is positive. A returned 0 or negative
			// value gives false but has still overwritten dto.Id.
			return dto.Id > 0;
		}

		/// <summary>
		/// Sends Id, RecordStatus and ModifiedUserId with the same link fields as Insert, and
		/// CreatedUserId is not sent. The bool comes straight from ExecuteNonQuery.
		/// </summary>
		public override bool Update(IJobAgencyCompanyLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
				new DataParameter("AgencyCompanyId", dto.AgencyCompanyId, ParameterDirection.Input),
				new DataParameter("AgencyCompanyContactId", dto.AgencyCompanyContactId, ParameterDirection.Input),
				new DataParameter("TierLevel", dto.TierLevel, ParameterDirection.Input),
				new DataParameter("Notes", dto.Notes, ParameterDirection.Input)
			};

			//execute
			return ExecuteNonQuery("ip_JobAgencyCompanyLinkUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Identifies the link by dto.Id alone.
		/// </summary>
		public override bool Delete(IJobAgencyCompanyLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input)
			};

			return ExecuteNonQuery("ip_JobAgencyCompanyLinkDelete", parameters, CommandType.StoredProcedure, null);
		}
	}
}
