using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data access layer for RebateStageDao class
    /// </summary>
    public class RebateStageDao : BaseDataAccessObject<IRebateStageDto, RebateStageDto>, IRebateStageDao
    {
        /// <summary>
        /// Overridden constructor.
        /// </summary>
        /// <param name="dataProxy">Object containing the connectionString, commandTimeout, dataReaderBehaviour, transactionConnection and transactionCommand<seealso cref="IDataProxy"/></param>
        public RebateStageDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        /// <summary>
        /// Select First.
        /// </summary>
        /// <param name="id">Unique system id</param>
        /// <returns>A RebateStageSelectDto containing selected row</returns>
        public IRebateStageSelectDto SelectFirst(int id)
        {
            // The trailing comma in this initializer is allowed by the language and adds no
            // parameter.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
            };

            // SelectFirst and Select both call ip_RebateStageSelect, one by Id and the other by
            // TableId and recordId, so that procedure must accept either set of parameters.
            return ExecuteFirst<IRebateStageSelectDto, RebateStageSelectDto>("ip_RebateStageSelect", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select rows from RebateStage selecting specific TableId and RecordId primary keys (optionally place other filters).
        /// </summary>
        /// <param name="tableId">TableId</param>
        /// <param name="recordId">RecordId</param>
        /// <returns>A collection of RebateStageSelectDto containing selected rows</returns>
        public ICollection<IRebateStageSelectDto> Select(int tableId, int recordId)
        {
            // The parameter is named "recordId" while the others start with a capital letter;
            // whether the name matches depends on how the provider and server compare parameter
            // names, so keep the spelling in line with the procedure.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("recordId", recordId, ParameterDirection.Input),
            };

            // A table id and a record id together identify the parent record, so this returns
            // every stage attached to it.
            return Execute<IRebateStageSelectDto, RebateStageSelectDto>("ip_RebateStageSelect", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Insert new row in RebateStage.
        /// </summary>
        /// <param name="dto">An instance of IRebateStageDto that contains information from DB row. <seealso cref="IRebateStageDto"/></param>
        /// <returns>true/false</returns>
        public override bool Insert(IRebateStageDto dto)
        {
            // Insert sends no RecordStatus, unlike Update, so the starting status comes from the
            // procedure or from a column default.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("WorkType", dto.WorkType, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
                new DataParameter("RebateValue", dto.RebateValue, ParameterDirection.Input),
                new DataParameter("RebateValueType", dto.RebateValueType, ParameterDirection.Input),
                new DataParameter("RebateIncrement", dto.RebateIncrement, ParameterDirection.Input),
                new DataParameter("RebateIncrementType", dto.RebateIncrementType, ParameterDirection.Input)
            };

            // The returned key is stored on the dto before the success check, so the caller sees
            // it even when the check fails.
            dto.Id = ExecuteScalar<int>("ip_RebateStageInsert", dataParameters, CommandType.StoredProcedure);
            // An id that is not above zero is reported as false instead of raising an exception.
            return dto.Id > 0;
        }

        /// <summary>
        /// Updates row with specific id in RebateStage.
        /// </summary>
        /// <param name="dto">An instance of IRebateStageDto that contains updated information. <seealso cref="IRebateStageDto"/></param>
        /// <returns>true/false</returns>
        public override bool Update(IRebateStageDto dto)
        {
            // Unlike the placement fee update, no ModifiedDateTime is sent here, so any modified
            // timestamp is set by the procedure.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("WorkType", dto.WorkType, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input),
                new DataParameter("RebateValue", dto.RebateValue, ParameterDirection.Input),
                new DataParameter("RebateValueType", dto.RebateValueType, ParameterDirection.Input),
                new DataParameter("RebateIncrement", dto.RebateIncrement, ParameterDirection.Input),
                new DataParameter("RebateIncrementType", dto.RebateIncrementType, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_RebateStageUpdate", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes row with specific id in RebateStage.
        /// </summary>
        /// <param name="dto">An instance of IRebateStageDto with specific id to be deleted. <seealso cref="IRebateStageDto"/></param>
        /// <returns>true/false</returns>
        public override bool Delete(IRebateStageDto dto)
        {
            // Deletion is by Id alone; the TableId and RecordId on the dto are ignored.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_RebateStageDelete", dataParameters, CommandType.StoredProcedure);
        }
    }
}
