using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Language.DataAccessObjects
{
    public interface ILanguageStringDao : IBaseDataAccessObject<ILanguageStringDto>
    {
            /// <summary>
        /// A null id is passed through as the parameter value, so the procedure decides what a
        /// missing translation returns.
        /// </summary>
        ICollection<ILanguageStringSelectDto> Select(int? languageTranslationId);
}
}
