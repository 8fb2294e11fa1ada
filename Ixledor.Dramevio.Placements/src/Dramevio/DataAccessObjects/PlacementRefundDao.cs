/*
 * Stores and reads placement refunds through stored procedures: a select for one placement, an
 * insert, an update, and two deletes, one by record and one by placement. Each method builds a
 * list of named input parameters and passes it to the Execute, ExecuteScalar or ExecuteNonQuery
 * helper of BaseDataAccessObject, which receives the data proxy from the constructor. A new record
 * gets its id only from Insert, and Update and Delete(dto) send dto.Id as the key.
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
	/// The data access object for a PlacementRefund.
	/// </summary>
	public class PlacementRefundDao : BaseDataAccessObject<IPlacementRefundDto, PlacementRefundDto>, IPlacementRefundDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlacementRefundDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public PlacementRefundDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }
		
        /// <summary>
        /// Returns the refund rows for one placement, each built as a PlacementRefundSelectDto and
        /// exposed through its interface; PlacementId is the only filter sent.
        /// </summary>
        public ICollection<IPlacementRefundSelectDto> Select(int placementId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
                new DataParameter("PlacementId", placementId, ParameterDirection.Input),
			};

			return Execute<IPlacementRefundSelectDto, PlacementRefundSelectDto>("ip_PlacementRefundSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Inserts the specified PlacementRefund.
		/// </summary>
		/// <param name="dto">The PlacementRefund.</param>
        /// <returns>True on success</returns>
        public override bool Insert(IPlacementRefundDto dto)
        {
			// Only creation data is sent: no Id, RecordStatus or modification fields, since the
			// key comes back from the procedure.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input),
                new DataParameter("RefundValue", dto.RefundValue, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
                new DataParameter("AppliedDate", dto.AppliedDate, ParameterDirection.Input),
                new DataParameter("InvoiceDateTime", dto.InvoiceDateTime, ParameterDirection.Input),

			};

            // The scalar returned by the procedure becomes the record's key on the DTO; for
            // example a returned 57 sets dto.Id to 57 and Insert returns true, while a returned 0
            // makes it return false.
            dto.Id = ExecuteScalar<int>("ip_PlacementRefundInsert", parameters, CommandType.StoredProcedure);
			
			return (dto.Id > 0);
        }

        /// <summary>
        /// Updates the specified PlacementRefund.
        /// </summary>
        /// <param name="dto">The PlacementRefund.</param>
        public override bool Update(IPlacementRefundDto dto)
        {
			// Sends the editable fields plus status and modification fields, keyed by dto.Id;
			// CreatedUserId is not sent, so the creator cannot be changed here.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input),
                new DataParameter("PlacementId", dto.PlacementId, ParameterDirection.Input),
                new DataParameter("RefundValue", dto.RefundValue, ParameterDirection.Input),
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
                new DataParameter("AppliedDate", dto.AppliedDate, ParameterDirection.Input),
                new DataParameter("InvoiceDateTime", dto.InvoiceDateTime, ParameterDirection.Input),
			};

			// The result is whatever the base ExecuteNonQuery reports; no id is read back.
			return ExecuteNonQuery("ip_PlacementRefundUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes the specified PlacementRefund.
        /// </summary>
        /// <param name="dto">To delete.</param>
        public override bool Delete(IPlacementRefundDto dto)
        {
			// Removes a single refund, sending only its Id; the other DTO fields are ignored.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
			};

			return ExecuteNonQuery("ip_PlacementRefundDelete", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes by placement rather than by record: it calls the same ip_PlacementRefundDelete
        /// procedure but sends only PlacementId and no Id parameter.
        /// </summary>
        public bool Delete(int placementId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
           {
               new DataParameter("PlacementId", placementId, ParameterDirection.Input),
           };
           return ExecuteNonQuery("ip_PlacementRefundDelete", parameters, CommandType.StoredProcedure);
        }
    }
}
