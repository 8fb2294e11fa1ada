/*
 * Adds the columns ip_LanguageStringSelect returns for a translation; the two ids are nullable, so
 * a row can come back without them.
 */
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class LanguageStringSelectDto : LanguageStringDto, ILanguageStringSelectDto
    {
        public string TranslationName { get; set; }
        public int? LanguageTranslationId { get; set; }
        public string TranslatedText { get; set; }
        public int? LanguageTranslatedTextId { get; set; }
        public string DisplayText { get; set; }
    }
}
