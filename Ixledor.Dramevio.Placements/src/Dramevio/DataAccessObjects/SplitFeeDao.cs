/*
 * Persists split-fee records, which tie a source record, given by table id and record id, to a
 * recipient record with a value and a value type. The select takes optional filters, insert stores
 * the procedure-returned key on the DTO, and update and delete address a row by dto.Id. Each
 * method builds named input parameters and passes them to the Execute, ExecuteScalar or
 * ExecuteNonQuery helpers of BaseDataAccessObject, with the data proxy handed to the constructor.
 * Insert must give a record its id before Update or Delete can target it.
 */
using System;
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
	/// The data access object for a SplitFee.
	/// </summary>
	public class SplitFeeDao : BaseDataAccessObject<ISplitFeeDto, SplitFeeDto>, ISplitFeeDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SplitFeeDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public SplitFeeDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }
		
		/// <summary>
		/// All filters are optional and always sent, null or not; sourceTableIdRecordIdList is
		/// passed on as one string without parsing here, and auditSinceDateTime is null when the
		/// caller omits it.
		/// </summary>
		public ICollection<ISplitFeeSelectDto> Select(int? sourceTableId, int? sourceRecordId, int? recipientTableId, int? recipientRecordId, int? currencyId, string sourceTableIdRecordIdList, DateTime? auditSinceDateTime = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
                new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", sourceRecordId, ParameterDirection.Input),
                new DataParameter("RecipientTableId", recipientTableId, ParameterDirection.Input),
                new DataParameter("RecipientRecordId", recipientRecordId, ParameterDirection.Input),
                new DataParameter("CurrencyId", currencyId, ParameterDirection.Input),
                new DataParameter("SourceTableIdRecordIdList", sourceTableIdRecordIdList, ParameterDirection.Input),
                new DataParameter("AuditSinceDateTime", auditSinceDateTime, ParameterDirection.Input),
			};

			return Execute<ISplitFeeSelectDto, SplitFeeSelectDto>("ip_SplitFeeSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Inserts the specified SplitFee.
		/// </summary>
		/// <param name="dto">The SplitFee.</param>
        /// <returns>True on success</returns>
        public override bool Insert(ISplitFeeDto dto)
        {
			// PersonId, SourceTableId and SourceRecordId are sent only here, so the person and
			// source of a split fee are fixed once it is inserted.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
                new DataParameter("SourceTableId", dto.SourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", dto.SourceRecordId, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("Value", dto.Value, ParameterDirection.Input),
                new DataParameter("ValueType", dto.ValueType, ParameterDirection.Input),
                new DataParameter("RecipientTableId", dto.RecipientTableId, ParameterDirection.Input),
                new DataParameter("RecipientRecordId", dto.RecipientRecordId, ParameterDirection.Input),
                new DataParameter("Reason", dto.Reason, ParameterDirection.Input),

			};

            // The returned scalar becomes dto.Id; for example 0 leaves the DTO with id 0 and makes
            // Insert return false, while any positive key makes it return true.
            dto.Id = this.ExecuteScalar<int>("ip_SplitFeeInsert", parameters, CommandType.StoredProcedure);
			
			return (dto.Id > 0);
        }

        /// <summary>
        /// Updates the specified SplitFee.
        /// </summary>
        /// <param name="dto">The SplitFee.</param>
        public override bool Update(ISplitFeeDto dto)
        {
			// Only value, value type, recipient, reason and record status can change; the source
			// fields and PersonId are not sent, and the row is found by dto.Id.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("Value", dto.Value, ParameterDirection.Input),
                new DataParameter("ValueType", dto.ValueType, ParameterDirection.Input),
                new DataParameter("RecipientTableId", dto.RecipientTableId, ParameterDirection.Input),
                new DataParameter("RecipientRecordId", dto.RecipientRecordId, ParameterDirection.Input),
                new DataParameter("Reason", dto.Reason, ParameterDirection.Input),
			};

			return this.ExecuteNonQuery("ip_SplitFeeUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes the specified SplitFee.
        /// </summary>
        /// <param name="dto">To delete.</param>
        public override bool Delete(ISplitFeeDto dto)
        {
			// Targets one split fee by dto.Id alone; the other DTO fields are ignored.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id, ParameterDirection.Input),
			};

			return this.ExecuteNonQuery("ip_SplitFeeDelete", parameters, CommandType.StoredProcedure);
        }
    }
}
