/*
 * Stores and reads a placement's AWR details through stored procedures: the notified date, the
 * number of weeks and the notifying user. Each method turns its arguments or DTO into named input
 * parameters and passes them, with a procedure name, to the base helpers. Both reads use the same
 * select procedure and return a single record, one keyed by record id and one by placement id.
 * Insert writes the generated key back onto the DTO. Delete sends PlacementId as well as Id.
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
	public class PlacementAwrDetailsDao : BaseDataAccessObject<IPlacementAwrDetailsDto, PlacementAwrDetailsDto>, IPlacementAwrDetailsDao
	{
		public PlacementAwrDetailsDao(IDataProxy dataProxy = null)
			: base(dataProxy)
		{
		}

		/// <summary>
		/// Looks up the record by its own id and returns one select DTO.
		/// </summary>
		public IPlacementAwrDetailsSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
			};

			return base.ExecuteFirst<IPlacementAwrDetailsSelectDto, PlacementAwrDetailsSelectDto>("ip_PlacementAwrDetailsSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Despite the name, returns one record rather than a collection. It uses the same
		/// procedure as SelectFirst, keyed by placementId instead.
		/// </summary>
		public IPlacementAwrDetailsSelectDto Select(int placementId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("PlacementId", placementId, ParameterDirection.Input),
			};

			return base.ExecuteFirst<IPlacementAwrDetailsSelectDto, PlacementAwrDetailsSelectDto>("ip_PlacementAwrDetailsSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// The scalar result becomes dto.Id, and success means an id above zero, so a returned 0
		/// gives false.
		/// </summary>
		public override bool Insert(IPlacementAwrDetailsDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input),
				new DataParameter("AwrNotifiedDate", dto.AwrNotifiedDate, ParameterDirection.Input),
				new DataParameter("AwrWeeks", dto.AwrWeeks, ParameterDirection.Input),
				new DataParameter("NotifiedByUserId", dto.NotifiedByUserId, ParameterDirection.Input),
			  };

			dto.Id = ExecuteScalar<int>("ip_PlacementAwrDetailsInsert", parameters, CommandType.StoredProcedure);
			return (dto.Id > 0);
		}

		/// <summary>
		/// Unlike the expense and contract-period updates, PlacementId is sent here, so the
		/// placement link is passed on every update.
		/// </summary>
		public override bool Update(IPlacementAwrDetailsDto dto)
		{

			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input),
				new DataParameter("AwrNotifiedDate", dto.AwrNotifiedDate, ParameterDirection.Input),
				new DataParameter("AwrWeeks", dto.AwrWeeks, ParameterDirection.Input),
				new DataParameter("NotifiedByUserId", dto.NotifiedByUserId, ParameterDirection.Input),
			  };

			return ExecuteNonQuery("ip_PlacementAwrDetailsUpdate", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// Sends both Id and PlacementId, so callers need both set on the DTO before deleting.
		/// </summary>
		public override bool Delete(IPlacementAwrDetailsDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input),
			};

			return ExecuteNonQuery("ip_PlacementAwrDetailsDelete", parameters, CommandType.StoredProcedure);
		}
	}
}
