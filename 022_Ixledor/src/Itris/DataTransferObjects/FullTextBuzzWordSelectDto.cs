using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IFullTextBuzzWordSelectDto" />
    public class FullTextBuzzWordSelectDto : FullTextBuzzWordDto, IFullTextBuzzWordSelectDto
    {
    }
}
