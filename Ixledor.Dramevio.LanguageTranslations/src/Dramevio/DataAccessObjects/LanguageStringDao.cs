/*
 * Maps language string DTOs onto stored procedures through the base data access class. Select
 * passes one translation id and reads rows as LanguageStringSelectDto. Insert sends the creation
 * fields and writes the returned scalar back into dto.Id. Update sends the id, record status,
 * modifying user and every content field. Delete sends only the id. Each method builds a fresh
 * parameter list by name, so adding a column means adding it both to the DTO and to the matching
 * list here.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Language.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class LanguageStringDao : BaseDataAccessObject<ILanguageStringDto, Ixledor.Dramevio.DataTransferObjects.LanguageStringDto>, ILanguageStringDao
    {
        public LanguageStringDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        public ICollection<ILanguageStringSelectDto> Select(int? languageTranslationId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // A null languageTranslationId is passed through unchanged as the parameter value, and
            // the procedure decides which rows that returns.
            parameters.Add(new DataParameter("LanguageTranslationId", languageTranslationId, ParameterDirection.Input));
            return Execute<ILanguageStringSelectDto, LanguageStringSelectDto>("ip_LanguageStringSelect", parameters);
        }

        public override bool Insert(ILanguageStringDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("LanguageKey", dto.LanguageKey, ParameterDirection.Input));
            parameters.Add(new DataParameter("LanguageType", dto.LanguageType, ParameterDirection.Input));
            parameters.Add(new DataParameter("Text", dto.Text, ParameterDirection.Input));
            parameters.Add(new DataParameter("MajorVersion", dto.MajorVersion, ParameterDirection.Input));
            parameters.Add(new DataParameter("MinorVersion", dto.MinorVersion, ParameterDirection.Input));
            parameters.Add(new DataParameter("Build", dto.Build, ParameterDirection.Input));
            parameters.Add(new DataParameter("Release", dto.Release, ParameterDirection.Input));

            // The scalar returned by the insert procedure is taken as the new id and stored on the
            // caller's dto, so the same instance carries its id after the call.
            dto.Id = ExecuteScalar<int>("ip_LanguageStringInsert", parameters);
            // Returns true whenever ExecuteScalar completes; a failure shows up only as an
            // exception thrown from that call.
            return true;
        }

        public override bool Update(ILanguageStringDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            // Unlike Insert, Update sends RecordStatus and ModifiedUserId and does not send
            // CreatedUserId.
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("LanguageKey", dto.LanguageKey, ParameterDirection.Input));
            parameters.Add(new DataParameter("LanguageType", dto.LanguageType, ParameterDirection.Input));
            parameters.Add(new DataParameter("Text", dto.Text, ParameterDirection.Input));
            parameters.Add(new DataParameter("MajorVersion", dto.MajorVersion, ParameterDirection.Input));
            parameters.Add(new DataParameter("MinorVersion", dto.MinorVersion, ParameterDirection.Input));
            parameters.Add(new DataParameter("Build", dto.Build, ParameterDirection.Input));
            parameters.Add(new DataParameter("Release", dto.Release, ParameterDirection.Input));

            return ExecuteNonQuery("ip_LanguageStringUpdate", parameters);
        }

        public override bool Delete(ILanguageStringDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Delete sends only Id and ignores every other field on the dto.
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_LanguageStringDelete", parameters);
        }
    }
}
