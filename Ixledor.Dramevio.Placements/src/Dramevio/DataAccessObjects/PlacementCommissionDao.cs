/*
 * Maps placement commission reads and writes onto four stored procedures, each fed a list of named
 * input parameters built fresh per call. Select passes its filters through unchanged and maps rows
 * to PlacementCommissionSelectDto. Insert, Update and Delete take the commission DTO. Insert
 * writes the key returned by the insert procedure back into dto.Id, which is the value Update and
 * Delete later send.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Provides functionality to communicate with the database for Placement Commissions
    /// </summary>
    public class PlacementCommissionDao : BaseDataAccessObject<IPlacementCommissionDto, PlacementCommissionDto>,
            IPlacementCommissionDao
    {
        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy"></param>
        public PlacementCommissionDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy = null)
            : base(dataProxy, null)
        {
        }
        #endregion

        #region IPlacementCommissionDao Members

        /// <summary>
        /// Gets all Placement Commission records based on the commission type
        /// </summary>
        /// <param name="placementId"></param>
        /// <param name="tableId">Get the Commissions based on the table</param>
        /// <param name="recordId">Get the Commissions based on the Record IDs</param>
        /// <param name="placementIdList">Get the Commissions based on the Placement Ids</param>
        /// <param name="includeRecordName">Include the name of the table record</param>
        /// <returns>Placement Commission records</returns>
        public ICollection<IPlacementCommissionSelectDto> Select(int? placementId, int? tableId, int? recordId,
                                                                 string placementIdList, bool includeRecordName)
        {
            // Every filter is added whether or not it is set, so the procedure receives all five
            // parameters on each call, with absent nullable ints and the list string going through
            // as null.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("PlacementId", placementId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", tableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", recordId, ParameterDirection.Input));
            // placementIdList is handed over as one unparsed string, so callers must build it in
            // whatever form ip_PlacementCommissionSelect expects.
            parameters.Add(new DataParameter("PlacementIdList", placementIdList, ParameterDirection.Input));
            parameters.Add(new DataParameter("IncludeRecordName", includeRecordName, ParameterDirection.Input));

            // Rows are mapped to PlacementCommissionSelectDto behind the select interface, a
            // different shape from the IPlacementCommissionDto used for writes.
            return
                Execute<IPlacementCommissionSelectDto, PlacementCommissionSelectDto>(
                        "ip_PlacementCommissionSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(IPlacementCommissionDto dto)
        {
            // Insert sends CreatedUserId but no Id, because the key comes back from the call
            // below; the string names are passed to the procedure, so they must stay in step with
            // its parameter list.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Percentage", dto.Percentage, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Reason", dto.Reason, ParameterDirection.Input));
            // The scalar result is stored in dto.Id, so the same DTO can then be passed to Update
            // or Delete, both of which send dto.Id.
            dto.Id = ExecuteScalar<int>("ip_PlacementCommissionInsert", parameters, CommandType.StoredProcedure, null);
            // True is reported once the scalar call has returned; the outcome of the insert is
            // carried by dto.Id rather than by this flag.
            return true;
        }

        /// <summary>
        /// Update 
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(IPlacementCommissionDto dto)
        {
            // Unlike Insert, PlacementId is not sent; only Id, ModifiedUserId, Percentage,
            // TableId, RecordId and Reason reach the procedure.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Percentage", dto.Percentage, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Reason", dto.Reason, ParameterDirection.Input));
            // The Boolean from ExecuteNonQuery is returned unchanged, so its meaning is set by the
            // base class.
            return ExecuteNonQuery("ip_PlacementCommissionUpdate", parameters, CommandType.StoredProcedure, null);
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(IPlacementCommissionDto dto)
        {
            // Only dto.Id is read, so a DTO carrying just its key is enough for a delete.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            return ExecuteNonQuery("ip_PlacementCommissionDelete", parameters, CommandType.StoredProcedure, null);
        }

        #endregion
    }
}
