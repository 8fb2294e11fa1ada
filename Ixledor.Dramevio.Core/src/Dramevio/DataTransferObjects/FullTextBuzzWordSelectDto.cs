using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IFullTextBuzzWordSelectDto" />
    public class FullTextBuzzWordSelectDto : FullTextBuzzWordDto, IFullTextBuzzWordSelectDto
    {
    }
}
