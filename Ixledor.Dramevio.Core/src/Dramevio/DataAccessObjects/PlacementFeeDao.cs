using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data access layer for PlacementFeeDao class
    /// </summary>
    public class PlacementFeeDao : BaseDataAccessObject<IPlacementFeeDto, PlacementFeeDto>, IPlacementFeeDao
    {
        /// <summary>
        /// Overridden constructor.
        /// </summary>
        /// <param name="dataProxy">Object containing the connectionString, commandTimeout, dataReaderBehaviour, transactionConnection and transactionCommand<seealso cref="IDataProxy"/></param>
        public PlacementFeeDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        /// <summary>
        /// Select row from PlacementFee selecting specific PlacementFee primary key (optionally place other filters).
        /// </summary>
        /// <param name="id">Unique system id</param>
        /// <returns>A PlacementFeeSelectDto containing selected row</returns>
        public IPlacementFeeSelectDto SelectFirst(int id)
        {
            // SelectFirst uses the same procedure as Select but passes only Id; BusinessTermsId
            // and CompanyId are not supplied, so the procedure must accept them being absent.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
            };

            // ExecuteFirst hands back a single mapped row from whatever the procedure returns for
            // this id.
            return ExecuteFirst<IPlacementFeeSelectDto, PlacementFeeSelectDto>("ip_PlacementFeeSelect", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select rows from PlacementFee selecting specific PlacementFee primary key (optionally place other filters).
        /// </summary>
        /// <param name="businessTermsId">Unique system business terms id</param>
        /// <param name="companyId">Unique system company id</param>
        /// <returns>A collection of PlacementFeeSelectDto containing selected rows</returns>
        public ICollection<IPlacementFeeSelectDto> Select(int businessTermsId, int? companyId)
        {
            // CompanyId is nullable and is passed through unchanged, so a null company reaches the
            // procedure as-is and how it filters on that is decided there.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
            new DataParameter("BusinessTermsId", businessTermsId, ParameterDirection.Input),
            new DataParameter("CompanyId", companyId, ParameterDirection.Input)
            };

            // This shares ip_PlacementFeeSelect with SelectFirst, so any change to that
            // procedure's parameters has to keep both call shapes working.
            return Execute<IPlacementFeeSelectDto, PlacementFeeSelectDto>("ip_PlacementFeeSelect", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Insert new row in PlacementFee.
        /// </summary>
        /// <param name="dto">An instance of IPlacementFeeDto that contains information from DB row. <seealso cref="IPlacementFeeDto"/></param>
        /// <returns>true/false</returns>
        public override bool Insert(IPlacementFeeDto dto)
        {
            // Unlike the retained-record insert, RecordStatus is supplied by the caller here.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("BusinessTermsId", dto.BusinessTermsId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("FinancialScale", dto.FinancialScale, ParameterDirection.Input),
                new DataParameter("Value", dto.Value, ParameterDirection.Input),
                new DataParameter("IsPermanent", dto.IsPermanent, ParameterDirection.Input),
                new DataParameter("IsTemporary", dto.IsTemporary, ParameterDirection.Input),
                new DataParameter("FeeType", dto.FeeType, ParameterDirection.Input),
                new DataParameter("ScaleValueLimit", dto.ScaleValueLimit, ParameterDirection.Input)
            };

            // The new key from the procedure overwrites dto.Id, even when the insert gives back a
            // value that is not positive.
            dto.Id = ExecuteScalar<int>("ip_PlacementFeeInsert", dataParameters, CommandType.StoredProcedure);
            // Success means the returned id is above zero, so a procedure that returns 0 or a
            // negative value is treated as a failed insert rather than raising an error.
            return dto.Id > 0;
        }

        /// <summary>
        /// Updates row with specific id in PlacementFee.
        /// </summary>
        /// <param name="dto">An instance of IPlacementFeeDto that contains updated information. <seealso cref="IPlacementFeeDto"/></param>
        /// <returns>true/false</returns>
        public override bool Update(IPlacementFeeDto dto)
        {
            // Every column, including ModifiedDateTime, is taken from the dto, so an update with a
            // partly filled dto writes its default values over the stored ones.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input),
                new DataParameter("BusinessTermsId", dto.BusinessTermsId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("FinancialScale", dto.FinancialScale, ParameterDirection.Input),
                new DataParameter("Value", dto.Value, ParameterDirection.Input),
                new DataParameter("IsPermanent", dto.IsPermanent, ParameterDirection.Input),
                new DataParameter("IsTemporary", dto.IsTemporary, ParameterDirection.Input),
                new DataParameter("FeeType", dto.FeeType, ParameterDirection.Input),
                new DataParameter("ScaleValueLimit", dto.ScaleValueLimit, ParameterDirection.Input)
            };

            // The true or false result comes from ExecuteNonQuery in the base class.
            return ExecuteNonQuery("ip_PlacementFeeUpdate", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes row with specific id in PlacementFee.
        /// </summary>
        /// <param name="dto">An instance of IPlacementFeeDto with specific id to be deleted. <seealso cref="IPlacementFeeDto"/></param>
        /// <returns>true/false</returns>
        public override bool Delete(IPlacementFeeDto dto)
        {
            // Only Id is sent, so any checks tied to business terms are up to the procedure.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_PlacementFeeDelete", dataParameters, CommandType.StoredProcedure);
        }
    }
}
