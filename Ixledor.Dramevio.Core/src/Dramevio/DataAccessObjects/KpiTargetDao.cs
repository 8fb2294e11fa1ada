/*
 * Reads and writes KPI target records through stored procedures. Each method builds a list of
 * named input parameters and passes it, with a procedure name, to one of the inherited helpers:
 * ExecuteFirst, Execute, ExecuteScalar or ExecuteNonQuery. Reads return select DTOs, while Insert,
 * Update and Delete take the writable DTO. Insert writes the new key back into the DTO it was
 * given, so callers read the Id from that same object afterwards.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Ixledor.Common.DataProxies;
	using Ixledor.Common.Interfaces.DataAccessObjects;
	using Ixledor.Dramevio.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
	using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

	public class KpiTargetDao : BaseDataAccessObject<IKpiTargetDto, KpiTargetDto>, IKpiTargetDao
	{
		#region Constructors

		public KpiTargetDao(IDataProxy dataProxy) : base(dataProxy, null)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sends only the Id to the same procedure that Select uses, and returns the first row that
		/// ExecuteFirst maps into a KpiTargetSelectDto.
		/// </summary>
		public IKpiTargetSelectDto SelectFirst(Int32 id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("Id", id, ParameterDirection.Input)
			};

			return ExecuteFirst<IKpiTargetSelectDto, KpiTargetSelectDto>("ip_KpiTargetSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// All three filters are nullable and are always sent, so a null reaches ip_KpiTargetSelect
		/// as a parameter value. How a null filter narrows the result is decided by the procedure.
		/// </summary>
		public ICollection<IKpiTargetSelectDto> Select(Int32? id, int? userId, byte? kpiTargetType)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("Id", id, ParameterDirection.Input),
			    new DataParameter("UserId", userId, ParameterDirection.Input), 
                new DataParameter("KpiTargetType", kpiTargetType, ParameterDirection.Input)
			};

			return Execute<IKpiTargetSelectDto, KpiTargetSelectDto>("ip_KpiTargetSelect", parameters, CommandType.StoredProcedure);
		}

		public override Boolean Insert(IKpiTargetDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("UserId", dto.UserId, ParameterDirection.Input),
                new DataParameter("KpiTargetType", dto.KpiTargetType, ParameterDirection.Input),
                new DataParameter("TargetValue", dto.TargetValue, ParameterDirection.Input),
				new DataParameter("NumberOfWeeks", dto.NumberOfWeeks, ParameterDirection.Input),
				new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
				new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input)
			};
			// The scalar from the insert procedure overwrites the DTO's Id. Only a positive key
			// counts as success: a result of 0 makes Insert return false, and 42 makes it return
			// true.
			dto.Id = ExecuteScalar<int>("ip_KpiTargetInsert", parameters, CommandType.StoredProcedure);
			return dto.Id > 0;
		}

		public override Boolean Update(IKpiTargetDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input),
				new DataParameter("UserId", dto.UserId, ParameterDirection.Input),
				new DataParameter("KpiTargetType", dto.KpiTargetType, ParameterDirection.Input),
				new DataParameter("TargetValue", dto.TargetValue, ParameterDirection.Input),
				new DataParameter("NumberOfWeeks", dto.NumberOfWeeks, ParameterDirection.Input),
				new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
				new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input)
			};
			
			// Unlike Insert, this sends ModifiedDateTime taken from the DTO, so the caller must
			// set it. The Boolean result is passed straight through from ExecuteNonQuery.
			return ExecuteNonQuery("ip_KpiTargetUpdate", parameters, CommandType.StoredProcedure);
		}

		public override Boolean Delete(IKpiTargetDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();
			parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
			
			return ExecuteNonQuery("ip_KpiTargetDelete", parameters, CommandType.StoredProcedure);
		}

		#endregion
	}
}
