/*
 * Reads and writes a person's job alert settings, which are the SMS and email flags and an alert
 * interval, through stored procedures and the base class's execute helpers. Both read methods call
 * one select procedure through ExecuteFirst, one keyed by Id and the other by PersonId, so a
 * lookup by person yields a single settings DTO rather than a collection. The constructor's
 * dataProxy defaults to null, so the class can be built with no arguments and that null is handed
 * on to the base class.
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
	public class JobAlertOptionsDao : BaseDataAccessObject<IJobAlertOptionsDto, JobAlertOptionsDto>, IJobAlertOptionsDao
	{
		//constructors
		public JobAlertOptionsDao(IDataProxy dataProxy = null)
			: base(dataProxy, null)
		{ }

		public IJobAlertOptionsSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input)
			};

			return ExecuteFirst<IJobAlertOptionsSelectDto, JobAlertOptionsSelectDto>("ip_JobAlertOptionsSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Goes through ExecuteFirst like SelectFirst, so it returns one select DTO where the other
		/// DAOs' Select methods return collections.
		/// </summary>
		public IJobAlertOptionsSelectDto Select(int personId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("PersonId", personId, ParameterDirection.Input)
			};

			return ExecuteFirst<IJobAlertOptionsSelectDto, JobAlertOptionsSelectDto>("ip_JobAlertOptionsSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Sends no Id or RecordStatus, and the procedure's scalar result becomes dto.Id. For
		/// example, 7 sets dto.Id to 7 and returns true, while 0 sets it to 0 and returns false.
		/// </summary>
		public override bool Insert(IJobAlertOptionsDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
				new DataParameter("IsSentBySms", dto.IsSentBySms, ParameterDirection.Input),
				new DataParameter("IsSentByEmail", dto.IsSentByEmail, ParameterDirection.Input),
				new DataParameter("JobAlertInterval", dto.JobAlertInterval, ParameterDirection.Input),
			};

			//execute
			dto.Id = ExecuteScalar<int>("ip_JobAlertOptionsInsert", parameters, CommandType.StoredProcedure, null);

			return dto.Id > 0;
		}

		/// <summary>
		/// Carries Id, RecordStatus and ModifiedUserId plus the same person and alert fields that
		/// Insert sends.
		/// </summary>
		public override bool Update(IJobAlertOptionsDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
				new DataParameter("IsSentBySms", dto.IsSentBySms, ParameterDirection.Input),
				new DataParameter("IsSentByEmail", dto.IsSentByEmail, ParameterDirection.Input),
				new DataParameter("JobAlertInterval", dto.JobAlertInterval, ParameterDirection.Input),
			};

			//execute
			return ExecuteNonQuery("ip_JobAlertOptionsUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Unlike the other two Delete methods, this one sends PersonId alongside Id, so both
		/// fields of the DTO reach the delete procedure.
		/// </summary>
		public override bool Delete(IJobAlertOptionsDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input)
			};

			return ExecuteNonQuery("ip_JobAlertOptionsDelete", parameters, CommandType.StoredProcedure, null);
		}
	}
}
