using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Language.BusinessLogic
{
    public interface ILanguageTranslatedTextManager : IBaseBusinessObjectManager<ILanguageTranslatedText>
    {

        /// <summary>
        /// Returns every translated text stored for one translation, mapped through the select
        /// adaptor.
        /// </summary>
        ICollection<ILanguageTranslatedText> Select(int languageTranslationId);
}
}
