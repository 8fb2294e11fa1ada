/*
 * Reads and writes placement cover option rows through stored procedures, passing each value as a
 * named input parameter. SelectFirst and Select call the same select procedure with different
 * parameter sets, one holding only an Id and the other placement and date filters. Both map rows
 * to PlacementCoverOptionSelectDto. Insert stores the key returned by the insert procedure in
 * dto.Id and judges success by it. Update sends that Id with every field, including RecordStatus,
 * which Insert does not send.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Provides functionality to communicate with the database for Placement Cover Option
    /// </summary>
    public class PlacementCoverOptionDao : BaseDataAccessObject<IPlacementCoverOptionDto, PlacementCoverOptionDto>,
            IPlacementCoverOptionDao
    {
        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProxy"></param>
        public PlacementCoverOptionDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy = null)
            : base(dataProxy, null)
        {
        }

        #endregion

        #region IPlacementCoverOptionDao Members

        /// <summary>
        /// Select First
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IPlacementCoverOptionSelectDto SelectFirst(int id)
        {

            // Only Id is sent, none of the filter parameters that Select uses, so the shared
            // select procedure is called with just the key.
            IList<IDataParameter> parameters = new List<IDataParameter>() { new DataParameter("Id", id, ParameterDirection.Input) };
            // ExecuteFirst yields one mapped object rather than a collection; which row that is,
            // and the result when none match, are decided by the base class.
            return ExecuteFirst<IPlacementCoverOptionSelectDto, PlacementCoverOptionSelectDto>("ip_PlacementCoverOptionSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// Select
        /// </summary>
        /// <param name="placementId"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="isNotCovered"></param>
        /// <returns></returns>
        public ICollection<IPlacementCoverOptionSelectDto> Select(int? placementId, DateTime? fromDate, DateTime? toDate, bool isNotCovered)
        {

            // All four filters are always sent: placementId, fromDate and toDate may be null,
            // while isNotCovered is a plain bool and so always carries true or false.
            IList<IDataParameter> parameters = new List<IDataParameter>() {  new DataParameter("PlacementId", placementId, ParameterDirection.Input), 
                                                                                    new DataParameter("FromDate", fromDate, ParameterDirection.Input),  
                                                                                    new DataParameter("ToDate", toDate, ParameterDirection.Input),
                                                                                    new DataParameter("IsNotCovered", isNotCovered, ParameterDirection.Input)
                                                                                };
            // Rows map to the same select DTO type that SelectFirst returns, so both methods give
            // callers one result shape.
            return Execute<IPlacementCoverOptionSelectDto, PlacementCoverOptionSelectDto>("ip_PlacementCoverOptionSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(IPlacementCoverOptionDto dto)
        {
            // Seven values are sent: the creating user, PlacementId, CoverPlacementId,
            // CoverStartDateTime, CoverEndDateTime, TypeListItemId and Notes. No Id or
            // RecordStatus goes in, because the key is produced by the call below.
            IList<IDataParameter> parameters = new List<IDataParameter>() {  new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),  
                                                                                    new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input), 
                                                                                    new DataParameter("CoverPlacementId", dto.CoverPlacementId, ParameterDirection.Input), 
                                                                                    new DataParameter("CoverStartDateTime", dto.CoverStartDateTime, ParameterDirection.Input), 
                                                                                    new DataParameter("CoverEndDateTime", dto.CoverEndDateTime, ParameterDirection.Input), 
                                                                                    new DataParameter("TypeListItemId", dto.TypeListItemId, ParameterDirection.Input),
                                                                                    new DataParameter("Notes", dto.Notes, ParameterDirection.Input)
                                                                                 };
            // The scalar result replaces dto.Id, so later Update calls on the same DTO send that
            // key.
            dto.Id = ExecuteScalar<int>("ip_PlacementCoverOptionInsert", parameters, CommandType.StoredProcedure, null);
            // Success is judged by the returned key. For example, a result of 57 sets dto.Id to 57
            // and returns true, while a result of 0 sets dto.Id to 0 and returns false.
            return dto.Id > 0;
        }

        /// <summary>
        /// Update 
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(IPlacementCoverOptionDto dto)
        {
            // The row is identified by dto.Id, and every field is resent, so a property left unset
            // on the DTO goes to the procedure as whatever value it holds rather than being
            // skipped. RecordStatus appears in this parameter list but not in Insert's.
            IList<IDataParameter> parameters = new List<IDataParameter>() {  new DataParameter("Id", dto.Id, ParameterDirection.Input), 
                                                                                    new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input), 
                                                                                    new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input), 
                                                                                    new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input), 
                                                                                    new DataParameter("CoverPlacementId", dto.CoverPlacementId, ParameterDirection.Input), 
                                                                                    new DataParameter("CoverStartDateTime", dto.CoverStartDateTime, ParameterDirection.Input), 
                                                                                    new DataParameter("CoverEndDateTime", dto.CoverEndDateTime, ParameterDirection.Input), 
                                                                                    new DataParameter("TypeListItemId", dto.TypeListItemId, ParameterDirection.Input), 
                                                                                    new DataParameter("Notes", dto.Notes, ParameterDirection.Input)
                                                                            };
            // The Boolean from ExecuteNonQuery is passed straight back, whereas Insert derives its
            // result from the returned Id.
            return ExecuteNonQuery("ip_PlacementCoverOptionUpdate", parameters, CommandType.StoredProcedure, null);
        }
        #endregion
    }
}
