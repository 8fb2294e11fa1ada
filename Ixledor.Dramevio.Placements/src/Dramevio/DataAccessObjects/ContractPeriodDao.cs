/*
 * Maps a placement's contract-period records to stored procedures through the base data access
 * class. Each method builds a list of named input parameters from its arguments or a DTO. It then
 * hands that list and a procedure name to the base Execute, ExecuteScalar or ExecuteNonQuery
 * helper. Insert writes the new key back onto the DTO, so a caller can read dto.Id right after a
 * successful call. IsParentValueUpdated is instance state read only by Insert, so it must be set
 * before Insert runs and stays in force for later inserts on the same object.
 */
using System;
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
	public class ContractPeriodDao : BaseDataAccessObject<IContractPeriodDto, ContractPeriodDto>, IContractPeriodDao
	{
		/// <summary>
		/// Starts true, so inserts send UpdateValue = true unless a caller turns it off first.
		/// Update and UpdateStartEndDate never send this flag.
		/// </summary>
		public bool IsParentValueUpdated { get; set; } = true;

		/// <summary>
		/// A null proxy is passed unchanged to the base constructor, which decides how to handle
		/// it.
		/// </summary>
		public ContractPeriodDao(IDataProxy dataProxy = null)
			: base(dataProxy)
		{
		}

		/// <summary>
		/// Returns the rows the procedure yields for one placement as select DTOs.
		/// hasIncompleteActivity is passed through for the procedure to apply as a filter.
		/// </summary>
		public ICollection<IContractPeriodSelectDto> Select(int placementId, bool hasIncompleteActivity)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
                    new DataParameter("PlacementId", placementId, ParameterDirection.Input),
		            new DataParameter("HasIncompleteActivity", hasIncompleteActivity, ParameterDirection.Input),
            };

			return base.Execute<IContractPeriodSelectDto, ContractPeriodSelectDto>("ip_ContractPeriodSelect", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Sends the creating user and the period's fields, then stores the scalar the procedure
		/// returns as dto.Id. Success means that id is positive: a returned 57 gives true and
		/// dto.Id = 57, while a returned 0 gives false and leaves dto.Id at 0.
		/// </summary>
		public override bool Insert(IContractPeriodDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input),
				new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
				new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
				new DataParameter("ContractOption", dto.ContractOption, ParameterDirection.Input),
				new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
				new DataParameter("ReasonListItemId", dto.ReasonListItemId, ParameterDirection.Input),
				new DataParameter("UpdateValue", IsParentValueUpdated, ParameterDirection.Input),
			  };

			dto.Id = ExecuteScalar<int>("ip_ContractPeriodInsert", parameters, CommandType.StoredProcedure);
			return (dto.Id > 0);
		}

		/// <summary>
		/// Keys the row by dto.Id and sends RecordStatus and ModifiedUserId with the editable
		/// fields. PlacementId and CreatedUserId are not sent, so this method cannot pass a new
		/// placement for the period. The result is whatever the base ExecuteNonQuery reports.
		/// </summary>
		public override bool Update(IContractPeriodDto dto)
		{

			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
				new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
				new DataParameter("ContractOption", dto.ContractOption, ParameterDirection.Input),
				new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
				new DataParameter("ReasonListItemId", dto.ReasonListItemId, ParameterDirection.Input),
			  };

			return ExecuteNonQuery("ip_ContractPeriodUpdate", parameters, CommandType.StoredProcedure);
		}


		/// <summary>
		/// Only dto.Id is sent, so every other field on the DTO is ignored.
		/// </summary>
		public override bool Delete(IContractPeriodDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
			};

			return ExecuteNonQuery("ip_ContractPeriodDelete", parameters, CommandType.StoredProcedure);
		}

		/// <summary>
		/// Targets rows by placementId rather than by a period id. Null start or end dates are
		/// passed through as nulls.
		/// </summary>
		[Obsolete("Already taken care on on updating placement start or end date")]
		public bool UpdateStartEndDate(int placementId, DateTime? startDate, DateTime? endDate, int modifiedUserId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> {
				new DataParameter("PlacementId", placementId, ParameterDirection.Input),
				new DataParameter("StartDate", startDate, ParameterDirection.Input),
				new DataParameter("EndDate", endDate, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
			  };

			return ExecuteNonQuery("ip_ContractPeriodUpdateStartEndDate", parameters, CommandType.StoredProcedure);
		}
	}
}
