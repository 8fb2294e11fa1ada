using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Language.DataAccessObjects
{
    public interface ILanguageTranslatedTextDao : IBaseDataAccessObject<ILanguageTranslatedTextDto>
    {
            /// <summary>
        /// Unlike the string select, the translation id is required here.
        /// </summary>
        ICollection<ILanguageTranslatedTextSelectDto> Select(int languageTranslationId);
}
}
