/*
 * Records and reads check-in log entries for a placement through stored procedures. Each method
 * adds named inputs one at a time to a parameter list, then passes the list and a procedure name
 * to the base helpers. Select returns the entries the procedure yields for one placement. Insert
 * writes the new key back onto the DTO, and Update and Delete locate an entry by its id.
 */
using System.Collections;
using System.Collections.Generic;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
	public class PlacementCheckInLogDao : BaseDataAccessObject<IPlacementCheckInLogDto, PlacementCheckInLogDto>, IPlacementCheckInLogDao
	{
		public PlacementCheckInLogDao(IDataProxy dataProxy = null)
			: base(dataProxy)
		{
		}

		/// <summary>
		/// Returns the log entries for one placement as select DTOs.
		/// </summary>
		public ICollection<IPlacementCheckInLogSelectDto> Select(int placementId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();
			parameters.Add(new DataParameter("PlacementId", placementId, ParameterDirection.Input));

			return base.Execute<IPlacementCheckInLogSelectDto, PlacementCheckInLogSelectDto>("ip_PlacementCheckInLogSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Sends the creating user, placement, checked-for date, comment and result. The scalar the
		/// procedure returns becomes dto.Id, giving the caller the new entry's key. The method
		/// returns true once the call completes.
		/// </summary>
		public override bool Insert(IPlacementCheckInLogDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();
			parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
			parameters.Add(new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input));
			parameters.Add(new DataParameter("CheckedForDate", dto.CheckedForDate, ParameterDirection.Input));
			parameters.Add(new DataParameter("Comment", dto.Comment, ParameterDirection.Input));
			parameters.Add(new DataParameter("Result", dto.Result, ParameterDirection.Input));

			dto.Id = ExecuteScalar<int>("ip_PlacementCheckInLogInsert", parameters, CommandType.StoredProcedure);
			return true;
		}

		/// <summary>
		/// Sends every entry field, including PlacementId, CheckedForDate, Comment and Result,
		/// keyed by Id. RecordStatus and ModifiedUserId are sent alongside them.
		/// </summary>
		public override bool Update(IPlacementCheckInLogDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();

			parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
			parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
			parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
			parameters.Add(new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input));
			parameters.Add(new DataParameter("CheckedForDate", dto.CheckedForDate, ParameterDirection.Input));
			parameters.Add(new DataParameter("Comment", dto.Comment, ParameterDirection.Input));
			parameters.Add(new DataParameter("Result", dto.Result, ParameterDirection.Input));

			return ExecuteNonQuery("ip_PlacementCheckInLogUpdate", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Only the entry's id is sent, so the other DTO fields play no part in the delete.
		/// </summary>
		public override bool Delete(IPlacementCheckInLogDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();
			parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

			return ExecuteNonQuery("ip_PlacementCheckInLogDelete", parameters, CommandType.StoredProcedure);
		}
	}
}
