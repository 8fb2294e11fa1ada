/*
 * Carries the translation id, language string id and text of one translated text between the data
 * layer and the database.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class LanguageTranslatedTextDto : CommonDataTransferObject, ILanguageTranslatedTextDto
    {
        public int LanguageTranslationId { get; set; }
        public int LanguageStringId { get; set; }
        public string Text { get; set; }
    }
}
