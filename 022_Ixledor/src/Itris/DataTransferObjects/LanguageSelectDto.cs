using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="ILanguageSelectDto" />
    public class LanguageSelectDto : LanguageDto, ILanguageSelectDto
    {
    }
}
