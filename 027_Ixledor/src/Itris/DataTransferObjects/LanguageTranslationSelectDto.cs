using Ixledor.Itris.Interfaces.Language.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Declares no columns of its own, so a select row has the same fields as the stored row.
    /// </summary>
    public class LanguageTranslationSelectDto : LanguageTranslationDto, ILanguageTranslationSelectDto
    {
    }
}
