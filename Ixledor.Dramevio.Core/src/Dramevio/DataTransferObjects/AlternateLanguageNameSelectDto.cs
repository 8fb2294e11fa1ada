/*
 * Adds the language's display name to AlternateLanguageNameDto for select results.
 */
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class AlternateLanguageNameSelectDto : AlternateLanguageNameDto, IAlternateLanguageNameSelectDto
    {
        public string LanguageName { get; set; }
    }
}
