using System.Collections.Generic;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Language.BusinessLogic
{
    public interface ILanguageStringManager : IBaseBusinessObjectManager<ILanguageString>
    {
        /// <summary>
        /// Returns every language string with its translated text and that text's id in one
        /// translation, as the language super manager's SaveTranslatedText takes them.
        /// </summary>
        ICollection<ILanguageString> Select(int? languageTranslationId);
    }
}
