/*
 * Business object for one translated text, linking a translation id to a language string id and
 * carrying the key, original text, type and translation name read alongside it; SaveXmlLanguage
 * reads its LanguageKey and Text.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class LanguageTranslatedText : CommonBusinessObject, ILanguageTranslatedText
    {
        public int LanguageTranslationId { get; set; }
        public int LanguageStringId { get; set; }
        public string Text { get; set; }
        public string LanguageKey { get; set; }
        public string OriginalText { get; set; }
        public byte? LanguageType { get; set; }
        public string LanguageTranslationName { get; set; }
    }
}
