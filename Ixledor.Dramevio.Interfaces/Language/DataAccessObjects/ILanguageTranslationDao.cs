using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Language.DataAccessObjects
{
    public interface ILanguageTranslationDao : IBaseDataAccessObject<ILanguageTranslationDto>
    {
            /// <summary>
        /// Takes no parameters, so every translation the procedure returns is read.
        /// </summary>
        ICollection<ILanguageTranslationSelectDto> Select();
}
}
