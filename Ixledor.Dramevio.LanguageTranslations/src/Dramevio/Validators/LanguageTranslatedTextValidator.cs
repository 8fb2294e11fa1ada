/*
 * Requires a translation id, a language string id and the text before a translated text is
 * accepted. The constructor registers three RequiredValidator rules on the base validator and
 * overrides nothing else.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class LanguageTranslatedTextValidator : BaseDataValidator<ILanguageTranslatedText>
    {
        public LanguageTranslatedTextValidator(IBaseBusinessObjectManager<ILanguageTranslatedText> manager)
            : base(manager)
        {
            // Each rule gets a property name and a label; for the int ids, what counts as missing
            // is decided inside RequiredValidator.
            Add(new RequiredValidator("LanguageTranslationId", "LanguageTranslationId"));
            Add(new RequiredValidator("LanguageStringId", "LanguageStringId"));
            Add(new RequiredValidator("Text", "Text"));
        }
    }
}
