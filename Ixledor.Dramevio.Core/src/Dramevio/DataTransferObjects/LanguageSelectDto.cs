using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="ILanguageSelectDto" />
    public class LanguageSelectDto : LanguageDto, ILanguageSelectDto
    {
    }
}
