/*
 * Reads and writes retained job fee records by calling stored procedures through the
 * BaseDataAccessObject helpers, with each value sent as a named input parameter. Both selects call
 * ip_RetainedJobFeeSelect; one sends only Id and the other sends only JobId. Insert stores the
 * scalar returned by its procedure as the dto's new Id. Update and Delete return the result of
 * ExecuteNonQuery.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using IDataProxy = Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy;

namespace Ixledor.Dramevio.DataAccessObjects {

    public class RetainedJobFeeDao : BaseDataAccessObject<IRetainedJobFeeDto, RetainedJobFeeDto>, IRetainedJobFeeDao {

        #region Constructors and 'copy' logic
        public RetainedJobFeeDao(IDataProxy dataProxy = null) :base(dataProxy) {
        }
        #endregion //Constructors and 'copy' logic

        #region Base Method overrides

        /// <summary>
        /// Sends only Id, where Select(int jobId) sends only JobId to the same procedure, and
        /// returns what ExecuteFirst maps from the result.
        /// </summary>
        public IRetainedJobFeeSelectDto SelectFirst(int id) {
            IList<IDataParameter> parameters = new List<IDataParameter>() { 
				new DataParameter("Id",id, ParameterDirection.Input)
			};
            return this.ExecuteFirst<IRetainedJobFeeSelectDto, RetainedJobFeeSelectDto>("ip_RetainedJobFeeSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns every mapped row for the job as a collection of select DTOs.
        /// </summary>
        public ICollection<IRetainedJobFeeSelectDto> Select(int jobId) {
            IList<IDataParameter> parameters = new List<IDataParameter>() { 
                new DataParameter("JobId",jobId, ParameterDirection.Input)
            };
            return this.Execute<IRetainedJobFeeSelectDto, RetainedJobFeeSelectDto>("ip_RetainedJobFeeSelect", parameters, CommandType.StoredProcedure);

        }

        /// <summary>
        /// Sends CreatedUserId but no Id, RecordStatus or ModifiedUserId, because the id comes back
        /// from the procedure.
        /// </summary>
        public override bool Insert(IRetainedJobFeeDto dto) {
            IList<IDataParameter> parameters = new List<IDataParameter>() { 
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input), 
                new DataParameter("JobId", dto.JobId, ParameterDirection.Input), 
                new DataParameter("StageListItemId", dto.StageListItemId, ParameterDirection.Input), 
                new DataParameter("Value", dto.Value, ParameterDirection.Input), 
                new DataParameter("ValueType", dto.ValueType, ParameterDirection.Input), 
                new DataParameter("AmountPaid", dto.AmountPaid, ParameterDirection.Input),
                new DataParameter("AmountConfirmed", dto.AmountConfirmed, ParameterDirection.Input), 
                new DataParameter("InvoiceCheckDate", dto.InvoiceCheckDate, ParameterDirection.Input), 
                new DataParameter("InvoicedDate", dto.InvoicedDate, ParameterDirection.Input), 
                new DataParameter("StageOrderNumber", dto.StageOrderNumber, ParameterDirection.Input), 
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input), 
                new DataParameter("ConfirmedDate", dto.ConfirmedDate, ParameterDirection.Input)
            };
            // Overwrites dto.Id even on failure. A returned 42 sets Id to 42 and gives true, while
            // 0 sets Id to 0 and gives false.
            dto.Id = this.ExecuteScalar<int>("ip_RetainedJobFeeInsert", parameters, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        /// <summary>
        /// Sends the same fee fields as Insert, plus Id, RecordStatus and ModifiedUserId in place
        /// of CreatedUserId, so the dto must already hold its database Id.
        /// </summary>
        public override bool Update(IRetainedJobFeeDto dto) {
            IList<IDataParameter> parameters = new List<IDataParameter>() { 
                new DataParameter("Id",dto.Id, ParameterDirection.Input), 
                new DataParameter("RecordStatus",dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input), 
                new DataParameter("JobId", dto.JobId, ParameterDirection.Input), 
                new DataParameter("StageListItemId", dto.StageListItemId, ParameterDirection.Input), 
                new DataParameter("Value", dto.Value, ParameterDirection.Input), 
                new DataParameter("ValueType", dto.ValueType, ParameterDirection.Input), 
                new DataParameter("InvoiceCheckDate", dto.InvoiceCheckDate, ParameterDirection.Input), 
                new DataParameter("AmountPaid",dto.AmountPaid, ParameterDirection.Input), 
                new DataParameter("AmountConfirmed", dto.AmountConfirmed, ParameterDirection.Input),
                new DataParameter("InvoicedDate", dto.InvoicedDate, ParameterDirection.Input), 
                new DataParameter("StageOrderNumber", dto.StageOrderNumber, ParameterDirection.Input), 
                new DataParameter("Notes", dto.Notes, ParameterDirection.Input), 
                new DataParameter("ConfirmedDate", dto.ConfirmedDate, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_RetainedJobFeeUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only Id and JobId are sent, so every other field on the dto is ignored for deletion.
        /// </summary>
        public override bool Delete(IRetainedJobFeeDto dto) {
            IList<IDataParameter> parameters = new List<IDataParameter>() { 
				new DataParameter("Id",dto.Id, ParameterDirection.Input), 
				new DataParameter("JobId",dto.JobId,ParameterDirection.Input)
			};
            return this.ExecuteNonQuery("ip_RetainedJobFeeDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion //Base Method overrides
    }
}
