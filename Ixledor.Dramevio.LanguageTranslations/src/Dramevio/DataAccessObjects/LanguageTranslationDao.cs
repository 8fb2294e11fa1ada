/*
 * Maps translation DTOs onto stored procedures through the base data access class. Select takes no
 * parameters and reads every returned row as LanguageTranslationSelectDto. Insert sends the
 * creator, Name and LocalTag and stores the returned scalar in dto.Id. Update adds the id, record
 * status and modifying user to Name and LocalTag. Delete sends only the id.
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
    public class LanguageTranslationDao : BaseDataAccessObject<ILanguageTranslationDto, Ixledor.Dramevio.DataTransferObjects.LanguageTranslationDto>, ILanguageTranslationDao
    {
        public LanguageTranslationDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        public ICollection<ILanguageTranslationSelectDto> Select()
        {
            // With no parameters, no filtering happens here; every row the procedure returns is
            // mapped.
            return Execute<ILanguageTranslationSelectDto, LanguageTranslationSelectDto>("ip_LanguageTranslationSelect");
        }

        public override bool Insert(ILanguageTranslationDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocalTag", dto.LocalTag, ParameterDirection.Input));

            // The returned scalar becomes dto.Id, so callers read the new id from the same
            // instance they passed in.
            dto.Id = ExecuteScalar<int>("ip_LanguageTranslationInsert", parameters);
            // Returns true whenever ExecuteScalar completes; a failure surfaces only as an
            // exception.
            return true;
        }

        public override bool Update(ILanguageTranslationDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("LocalTag", dto.LocalTag, ParameterDirection.Input));

            return ExecuteNonQuery("ip_LanguageTranslationUpdate", parameters);
        }

        public override bool Delete(ILanguageTranslationDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Only Id is sent, so Name and LocalTag play no part in a delete.
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_LanguageTranslationDelete", parameters);
        }
    }
}
