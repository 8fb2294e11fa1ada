using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// This class generates KeywordAliasSelectDto objects.
    /// </summary>
    public class KeywordAliasSelectDto : KeywordAliasDto, IKeywordAliasSelectDto
    {
    }
}
