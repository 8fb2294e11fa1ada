/*
 * Converts language-string records between three shapes: the select DTO read from storage, the
 * plain DTO, and the LanguageString business object. The select-DTO path carries the translation
 * columns (translation name and id, translated text and its id, display text). It also copies
 * TranslatedText into OriginalTranslatedText, so right after loading both properties hold the same
 * value. The plain-DTO path works in both directions but carries only the key, the type, the text
 * and the four version fields.
 */
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;

namespace Ixledor.Dramevio.Adaptors
{
    public class LanguageStringAdaptor : CommonWorkspaceAdaptor<ILanguageString, ILanguageStringSelectDto, ILanguageStringDto>
    {
        public override ILanguageString CreateBusinessObject(ILanguageStringSelectDto item)
        {
            // TranslatedText and OriginalTranslatedText are read from the same
            // item.TranslatedText, so they stay equal until one of them is assigned again.
            return new LanguageString
            {
                LanguageKey = item.LanguageKey,
                LanguageType = item.LanguageType,
                Text = item.Text,
                MajorVersion = item.MajorVersion,
                MinorVersion = item.MinorVersion,
                Build = item.Build,
                Release = item.Release,
                TranslationName = item.TranslationName,
                LanguageTranslationId = item.LanguageTranslationId,
                TranslatedText = item.TranslatedText,
                LanguageTranslatedTextId = item.LanguageTranslatedTextId,
                DisplayText = item.DisplayText,
                OriginalTranslatedText = item.TranslatedText,                
            };
        }

        public override ILanguageString CreateBusinessObjectFromDto(ILanguageStringDto item)
        {
            // Only the string's own columns are copied, so every translation property of the new
            // LanguageString keeps its default.
            return new LanguageString
            {
                LanguageKey = item.LanguageKey,
                LanguageType = item.LanguageType,
                Text = item.Text,
                MajorVersion = item.MajorVersion,
                MinorVersion = item.MinorVersion,
                Build = item.Build,
                Release = item.Release
            };
        }

        public override ILanguageStringDto CreateDataTransferObject(ILanguageString item)
        {
            // Mirror of CreateBusinessObjectFromDto: TranslatedText, DisplayText and the other
            // translation fields on the business object are not written to the DTO.
            return new LanguageStringDto
            {
                LanguageKey = item.LanguageKey,
                LanguageType = item.LanguageType,
                Text = item.Text,
                MajorVersion = item.MajorVersion,
                MinorVersion = item.MinorVersion,
                Build = item.Build,
                Release = item.Release
            };
        }
    }
}
