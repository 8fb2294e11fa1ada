using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="INameHistorySelectDto" />
    public class NameHistorySelectDto : NameHistoryDto, INameHistorySelectDto
    {
    }
}
