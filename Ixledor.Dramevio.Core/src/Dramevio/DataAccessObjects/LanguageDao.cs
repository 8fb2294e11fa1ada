/*
 * Reads and writes language records through stored procedures. It builds named input parameters
 * for each call and leaves execution and row mapping to the inherited base helpers. SelectFirst
 * and Select share ip_LanguageSelect but send different parameter sets. Insert stores the returned
 * key on the DTO passed in, and Update and Delete both key on that DTO's Id.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public class LanguageDao : BaseDataAccessObject<ILanguageDto, LanguageDto>, ILanguageDao
    {
        #region Constructors

        public LanguageDao(IDataProxy dataProxy) : base(dataProxy, null)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fetches one language by key: it sends only Id to the shared select procedure and takes
        /// the first mapped row.
        /// </summary>
        public ILanguageSelectDto SelectFirst(Int32 id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            return ExecuteFirst<ILanguageSelectDto, LanguageSelectDto>("ip_LanguageSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Both filters are always sent. Because onlyEnabled is a plain bool, the procedure always
        /// receives true or false for it, while text may arrive as null.
        /// </summary>
        public ICollection<ILanguageSelectDto> Select(string text, bool onlyEnabled)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Text", text, ParameterDirection.Input),
                new DataParameter("OnlyEnabled", onlyEnabled, ParameterDirection.Input)
            };

            return Execute<ILanguageSelectDto, LanguageSelectDto>("ip_LanguageSelect", parameters, CommandType.StoredProcedure);
        }

        public override Boolean Insert(ILanguageDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("LanguageType", dto.LanguageType, ParameterDirection.Input),
                new DataParameter("Code", dto.Code, ParameterDirection.Input),
                new DataParameter("IsEnabled", dto.IsEnabled, ParameterDirection.Input)
            };
            // The new key comes back as a scalar and is written onto the caller's DTO. Insert
            // returns true only for a positive key, so a returned 0 reads as failure.
            dto.Id = ExecuteScalar<int>("ip_LanguageInsert", parameters, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        public override Boolean Update(ILanguageDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("LanguageType", dto.LanguageType, ParameterDirection.Input),
                new DataParameter("Code", dto.Code, ParameterDirection.Input),
                new DataParameter("IsEnabled", dto.IsEnabled, ParameterDirection.Input)
            };
            // Only ModifiedUserId is sent here, with no modified timestamp. The result is whatever
            // ExecuteNonQuery reports.
            return ExecuteNonQuery("ip_LanguageUpdate", parameters, CommandType.StoredProcedure);
        }

        public override Boolean Delete(ILanguageDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            // Only the Id is sent, so the other fields on the DTO have no effect on the delete.
            return ExecuteNonQuery("ip_LanguageDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion
    }
}
