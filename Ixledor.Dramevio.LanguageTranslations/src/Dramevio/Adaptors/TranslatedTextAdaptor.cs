/*
 * Maps translated-text records between the select DTO, the plain DTO and the
 * LanguageTranslatedText business object. The select DTO carries, besides the translation id, the
 * string id and the text, the string's key, original text and type, and the translation's name.
 * The plain-DTO paths in both directions carry only the translation id, the string id and the
 * text.
 */
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;

namespace Ixledor.Dramevio.Adaptors
{
    public class TranslatedTextAdaptor : CommonWorkspaceAdaptor<ILanguageTranslatedText, ILanguageTranslatedTextSelectDto, ILanguageTranslatedTextDto>
    {
        public override ILanguageTranslatedText CreateBusinessObject(ILanguageTranslatedTextSelectDto item)
        {
            // LanguageKey, OriginalText, LanguageType and LanguageTranslationName are filled only
            // on this read path; CreateDataTransferObject below writes none of them back.
            return new LanguageTranslatedText
            {
                LanguageTranslationId = item.LanguageTranslationId,
                LanguageStringId = item.LanguageStringId,
                Text = item.Text,
                LanguageKey = item.LanguageKey,
                OriginalText = item.OriginalText,
                LanguageType = item.LanguageType,
                LanguageTranslationName = item.LanguageTranslationName
            };            
        }

        public override ILanguageTranslatedText CreateBusinessObjectFromDto(ILanguageTranslatedTextDto item)
        {
            return new LanguageTranslatedText
            {
                LanguageTranslationId = item.LanguageTranslationId,
                LanguageStringId = item.LanguageStringId,
                Text = item.Text
            };
        }

        public override ILanguageTranslatedTextDto CreateDataTransferObject(ILanguageTranslatedText item)
        {
            // Only the two link ids and Text go out, so changes to the read-only join fields on
            // the business object are not carried into the DTO.
            return new LanguageTranslatedTextDto
            {
                LanguageTranslationId = item.LanguageTranslationId,
                LanguageStringId = item.LanguageStringId,
                Text = item.Text
            };
        }
    }
}
