using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.Language.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// A translation language as stored: its name and local tag.
    /// </summary>
    public class LanguageTranslationDto : CommonDataTransferObject, ILanguageTranslationDto
    {
        public string Name { get; set; }
        public string LocalTag { get; set; }
    }
}
