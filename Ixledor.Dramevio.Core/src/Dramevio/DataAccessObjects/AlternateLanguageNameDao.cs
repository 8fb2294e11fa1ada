/*
 * Stores and fetches alternate-language names and descriptions attached to a record in a given
 * table, using stored procedures through the inherited Execute helpers. Reads go through one
 * select procedure, either by Id or by optional language, table and record filters. Insert stores
 * the returned key on the DTO, and Update and Delete then send that Id back.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class AlternateLanguageNameDao : BaseDataAccessObject<IAlternateLanguageNameDto, AlternateLanguageNameDto>, IAlternateLanguageNameDao
    {
        public AlternateLanguageNameDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }


        public IAlternateLanguageNameSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id),
            };

            // Sends only Id to the shared select procedure and returns the first row, mapped to
            // AlternateLanguageNameSelectDto.
            return ExecuteFirst<IAlternateLanguageNameSelectDto, AlternateLanguageNameSelectDto>("ip_LanguageNameSelect", dataParameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// All three filters are nullable but have no defaults, so every caller must pass each one
        /// and use null to leave a filter unset.
        /// </summary>
        public ICollection<IAlternateLanguageNameSelectDto> Select(int? languageId, int? tableId, int? recordId)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("LanguageId", languageId),
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
            };

            return Execute<IAlternateLanguageNameSelectDto, AlternateLanguageNameSelectDto>("ip_LanguageNameSelect", 
                dataParameters, CommandType.StoredProcedure);
        }

        public override bool Insert(IAlternateLanguageNameDto dto)
        {
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("LanguageId", dto.LanguageId),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId),
                new DataParameter("Name", dto.Name),
                new DataParameter("Description", dto.Description),
            };

            // Insert sends no RecordStatus, unlike Update. The scalar result becomes dto.Id, which
            // is overwritten even when that result is 0 and false is returned.
            dto.Id = ExecuteScalar<int>("ip_LanguageNameInsert", dataParameters, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        public override bool Update(IAlternateLanguageNameDto dto)
        {
            // ModifiedUserId is sent here in place of the CreatedUserId that Insert uses, and Id
            // selects the row to change.
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("LanguageId", dto.LanguageId),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId),
                new DataParameter("Name", dto.Name),
                new DataParameter("Description", dto.Description),
            };

            return ExecuteNonQuery("ip_LanguageNameUpdate", dataParameters, CommandType.StoredProcedure);
        }

        public override bool Delete(IAlternateLanguageNameDto dto)
        {
            // Besides Id, the language, table and record are sent as well, so the DTO passed in
            // needs all four values set, not just the key.
            IList<IDataParameter> dataParameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("LanguageId", dto.LanguageId),
                new DataParameter("TableId", dto.TableId),
                new DataParameter("RecordId", dto.RecordId),
            };

            return ExecuteNonQuery("ip_LanguageNameDelete", dataParameters, CommandType.StoredProcedure);
        }
    }
}
