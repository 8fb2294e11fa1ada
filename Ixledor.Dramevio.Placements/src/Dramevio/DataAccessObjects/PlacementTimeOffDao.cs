/*
 * Reads and writes placement time-off entries through three stored procedures: a filtered select,
 * an insert and an update. Each method collects named input parameters in a list, one Add per
 * column, and hands them to an Execute or ExecuteScalar helper from BaseDataAccessObject, using
 * the data proxy the constructor requires. Insert and Update judge success the same way: the
 * procedure's scalar result is written into dto.Id and the call returns true only when that value
 * is above zero. An entry is described by a start date, a number of days and from and to times.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.DataAccessObjects
{
	/// <summary>
	/// The data access object for a PlacementTimeOff.
	/// </summary>
	public class PlacementTimeOffDao : BaseDataAccessObject<IPlacementTimeOffDto, PlacementTimeOffDto>, IPlacementTimeOffDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlacementTimeOffDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public PlacementTimeOffDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }
		
		/// <summary>
		/// Every filter is nullable and all four parameters are always sent, null or not, so the
		/// procedure decides how a missing filter is handled; for example Select(null, 12, null,
		/// null) sends only PlacementId with a value, 12.
		/// </summary>
		public ICollection<IPlacementTimeOffSelectDto> Select(int? id, int? placementId, int? applicantId, int? jobId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));
            parameters.Add(new DataParameter("PlacementId", placementId, ParameterDirection.Input));
            parameters.Add(new DataParameter("ApplicantId", applicantId, ParameterDirection.Input));
            parameters.Add(new DataParameter("JobId", jobId, ParameterDirection.Input));
            
            return Execute<IPlacementTimeOffSelectDto, PlacementTimeOffSelectDto>("ip_PlacementTimeOffSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Inserts the specified PlacementTimeOff.
		/// </summary>
		/// <param name="dto">The PlacementTimeOff.</param>
        public override bool Insert(IPlacementTimeOffDto dto)
		{
			// Creation fields only: no Id or ModifiedUserId is sent, and IsAllDay, IsAwrPaused and
			// ReplacementRequired go in as the DTO holds them.
			IList<IDataParameter> parameters = new List<IDataParameter>();

            parameters.Add(new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input));
            parameters.Add(new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("NumberOfDays", dto.NumberOfDays, ParameterDirection.Input));
            parameters.Add(new DataParameter("FromTime", dto.FromTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("ToTime", dto.ToTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("Reason", dto.Reason, ParameterDirection.Input));
            parameters.Add(new DataParameter("CategoryId", dto.CategoryId, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsAllDay", dto.IsAllDay, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsAwrPaused", dto.IsAwrPaused, ParameterDirection.Input));
            parameters.Add(new DataParameter("ReplacementRequired", dto.ReplacementRequired, ParameterDirection.Input));

            // The new key returned by the procedure is stored on the DTO; a positive value means
            // the row was created.
            dto.Id = ExecuteScalar<int>("ip_PlacementTimeOffInsert", parameters, CommandType.StoredProcedure);

			return (dto.Id > 0);
		}		
		
		/// <summary>
		/// Updates the specified PlacementTimeOff.
		/// </summary>
		/// <param name="dto">The PlacementTimeOff.</param>
        public override bool Update(IPlacementTimeOffDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();
            
            // PlacementId and CreatedUserId are not sent, so an entry cannot be moved to another
            // placement through this method.
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("NumberOfDays", dto.NumberOfDays, ParameterDirection.Input));
            parameters.Add(new DataParameter("FromTime", dto.FromTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("ToTime", dto.ToTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("Reason", dto.Reason, ParameterDirection.Input));
            parameters.Add(new DataParameter("CategoryId", dto.CategoryId, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsAllDay", dto.IsAllDay, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsAwrPaused", dto.IsAwrPaused, ParameterDirection.Input));
            parameters.Add(new DataParameter("ReplacementRequired", dto.ReplacementRequired, ParameterDirection.Input));

            // The scalar result of the update procedure overwrites dto.Id, so a caller reading
            // dto.Id afterwards sees that returned value, and the method returns true only when it
            // is above zero.
            dto.Id = ExecuteScalar<int>("ip_PlacementTimeOffUpdate", parameters, CommandType.StoredProcedure);

            return (dto.Id > 0);
		}
    }
}
