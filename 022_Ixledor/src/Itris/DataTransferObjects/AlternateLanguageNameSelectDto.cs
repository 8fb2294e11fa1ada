using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Adds the language's display name.
    /// </summary>
    public class AlternateLanguageNameSelectDto : AlternateLanguageNameDto, IAlternateLanguageNameSelectDto
    {
        public string LanguageName { get; set; }
    }
}
