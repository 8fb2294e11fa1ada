/*
 * Carries a translation's Name and LocalTag, which LanguageTranslationDao sends on Insert and
 * Update.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class LanguageTranslationDto : CommonDataTransferObject, ILanguageTranslationDto
    {
        public string Name { get; set; }
        public string LocalTag { get; set; }
    }
}
