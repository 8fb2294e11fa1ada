/*
 * Adds the key, original text, translation name and a nullable LanguageType to a translated text
 * row read from a select.
 */
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class LanguageTranslatedTextSelectDto : LanguageTranslatedTextDto, ILanguageTranslatedTextSelectDto
    {
        public string LanguageKey { get; set; }
        public string OriginalText { get; set; }
        public byte? LanguageType { get; set; }
        public string LanguageTranslationName { get; set; }
    }
}
