/*
 * Runs the four stored procedures for contract period activity records: it reads one record, reads
 * a filtered list, inserts, updates and deletes. Each method builds a list of named parameters
 * from its arguments or from the DTO, then hands the list to an execute helper of the base class.
 * The parameter names must match the names the procedures expect. Insert writes the key it gets
 * back onto the caller's DTO, so that DTO can go straight on to Update or Delete. The class holds
 * no state of its own beyond what it passes to the base class.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class ContractPeriodActivityDao : BaseDataAccessObject<IContractPeriodActivityDto, ContractPeriodActivityDto>, IContractPeriodActivityDao
    {
        #region Constructor
        /// <summary>
        /// The proxy, null by default, is passed unchanged to the base constructor.
        /// </summary>
        public ContractPeriodActivityDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Selects the first instance with the specified id.
        /// </summary>
        /// <param name="id">The (primary key) id of the record to select.</param>
        public IContractPeriodActivitySelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // SelectFirst and Select call the same ip_ContractPeriodActivitySelect procedure. This
            // call sends only Id and maps a single ContractPeriodActivitySelectDto through
            // ExecuteFirst rather than a collection.
            parameters.Add(new DataParameter("Id", id));

            return this.ExecuteFirst<IContractPeriodActivitySelectDto, ContractPeriodActivitySelectDto>("ip_ContractPeriodActivitySelect", parameters);
        }
	
	/// <summary>
		/// Selects the specified dto.
		/// </summary>
		public ICollection<IContractPeriodActivitySelectDto> Select(int? placementId, int? contractPeriodId, bool isIncomplete)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();
			// Both ids are nullable and are sent as given, null included. IsIncomplete is always
			// sent, because it is a plain bool.
			parameters.Add(new DataParameter("PlacementId", placementId));
			parameters.Add(new DataParameter("ContractPeriodId", contractPeriodId));
			parameters.Add(new DataParameter("IsIncomplete", isIncomplete));

			// Unlike the other calls in this class, this one passes CommandType.StoredProcedure
			// explicitly.
			return Execute<IContractPeriodActivitySelectDto, ContractPeriodActivitySelectDto>("ip_ContractPeriodActivitySelect", parameters, CommandType.StoredProcedure);
		}
		
        /// <summary>
        /// Inserts a record into the [ContractPeriodActivity] table.
        /// </summary>
        /// <param name="dto">The data transfer object containing the data about what to create.</param>
        public override bool Insert(IContractPeriodActivityDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>(10);
			// Id is not sent, because the procedure supplies it. CreatedUserId is sent only here,
			// while Update sends ModifiedUserId.
			parameters.Add(new DataParameter("ContractPeriodId", dto.ContractPeriodId));
			parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
			parameters.Add(new DataParameter("RecipientTableId", dto.RecipientTableId));
			parameters.Add(new DataParameter("RecipientRecordId", dto.RecipientRecordId));
			parameters.Add(new DataParameter("SentDateTime", dto.SentDateTime));
			parameters.Add(new DataParameter("ReceivedDateTime", dto.ReceivedDateTime));
			parameters.Add(new DataParameter("ReturnRequiredByDate", dto.ReturnRequiredByDate));
			parameters.Add(new DataParameter("SendMethod", dto.SendMethod));
			parameters.Add(new DataParameter("ReceiveMethod", dto.ReceiveMethod));
			parameters.Add(new DataParameter("InstructionText", dto.InstructionText));
			parameters.Add(new DataParameter("Notes", dto.Notes));

			// The procedure's scalar result overwrites dto.Id. For example, if the result is 42,
			// dto.Id becomes 42 and Insert returns true. If the result is 0, Insert returns false
			// and dto.Id is left at 0.
			dto.Id = this.ExecuteScalar<int>("ip_ContractPeriodActivityInsert", parameters);

            return dto.Id > 0;
        }

		/// <summary>
		/// Updates a record within the [ContractPeriodActivity] table.
		/// </summary>
		/// <param name="dto">The data transfer object containing the data about what to update.</param>
		public override bool Update(IContractPeriodActivityDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>(11);
			// The row is picked by Id. Update also sends RecordStatus, but it sends no
			// ContractPeriodId or CreatedUserId, so those values come only from Insert.
			parameters.Add(new DataParameter("Id", dto.Id));
			parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
			parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
			parameters.Add(new DataParameter("RecipientTableId", dto.RecipientTableId));
			parameters.Add(new DataParameter("RecipientRecordId", dto.RecipientRecordId));
			parameters.Add(new DataParameter("SentDateTime", dto.SentDateTime));
			parameters.Add(new DataParameter("ReceivedDateTime", dto.ReceivedDateTime));
			parameters.Add(new DataParameter("ReturnRequiredByDate", dto.ReturnRequiredByDate));
			parameters.Add(new DataParameter("SendMethod", dto.SendMethod));
			parameters.Add(new DataParameter("ReceiveMethod", dto.ReceiveMethod));
			parameters.Add(new DataParameter("InstructionText", dto.InstructionText));
			parameters.Add(new DataParameter("Notes", dto.Notes));

			// The boolean from ExecuteNonQuery is returned unchanged.
			return this.ExecuteNonQuery("ip_ContractPeriodActivityUpdate", parameters);
		}

		/// <summary>
		/// Deletes the specified dto.
		/// </summary>
		public override bool Delete(IContractPeriodActivityDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();
			// Only dto.Id is read, and every other field of the DTO is ignored.
			parameters.Add(new DataParameter("Id", dto.Id));

			return this.ExecuteNonQuery("ip_ContractPeriodActivityDelete", parameters);
		}
		
		#endregion
	}
}
