/*
 * Reads and writes translated texts through stored procedures. Each method builds a list of named
 * input parameters from its argument and hands it to a base-class execute helper. Insert writes
 * the procedure's scalar result back onto the passed object's Id, while Update and Delete return
 * the helper's result. Parameter names are plain strings, so renaming a procedure parameter means
 * changing the matching string here.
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
    /// <summary>
    /// Maps translated texts to their stored procedures.
    /// </summary>
    public class LanguageTranslatedTextDao : BaseDataAccessObject<ILanguageTranslatedTextDto, Ixledor.Dramevio.DataTransferObjects.LanguageTranslatedTextDto>, ILanguageTranslatedTextDao
    {
        /// <summary>
        /// The proxy defaults to null and goes to the base constructor unchanged, so the base class
        /// decides what a missing proxy means.
        /// </summary>
        public LanguageTranslatedTextDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// Unlike the string select, the translation id is required here.
        /// </summary>
        public ICollection<ILanguageTranslatedTextSelectDto> Select(int languageTranslationId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("LanguageTranslationId", languageTranslationId, ParameterDirection.Input));
            // Rows are built as LanguageTranslatedTextSelectDto, which carries the source key,
            // original text, type and translation name beside the translated text.
            return Execute<ILanguageTranslatedTextSelectDto, LanguageTranslatedTextSelectDto>("ip_LanguageTranslatedTextSelect", parameters);
        }

        /// <summary>
        /// Always reports success; the new Id comes from the procedure's scalar result.
        /// </summary>
        public override bool Insert(ILanguageTranslatedTextDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Only the creating user is sent on insert; no modified user goes with a new row.
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("LanguageTranslationId", dto.LanguageTranslationId, ParameterDirection.Input));
            parameters.Add(new DataParameter("LanguageStringId", dto.LanguageStringId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Text", dto.Text, ParameterDirection.Input));

            // Id is set on the caller's own object, so the caller reads the new key from it after
            // the call.
            dto.Id = ExecuteScalar<int>("ip_LanguageTranslatedTextInsert", parameters);
            return true;
        }

        /// <summary>
        /// Only the text and record status can change; the translation and string links stay as
        /// first inserted.
        /// </summary>
        public override bool Update(ILanguageTranslatedTextDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            // The modifying user is read from the object, so the caller sets it before updating.
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Text", dto.Text, ParameterDirection.Input));

            // The helper's result is returned as is, unlike Insert's fixed true.
            return ExecuteNonQuery("ip_LanguageTranslatedTextUpdate", parameters);
        }

        /// <summary>
        /// Deletes by Id alone.
        /// </summary>
        public override bool Delete(ILanguageTranslatedTextDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            // Other fields on the object have no effect here.
            return ExecuteNonQuery("ip_LanguageTranslatedTextDelete", parameters);
        }
    }
}
