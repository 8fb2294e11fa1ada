using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="INameHistorySelectDto" />
    public class NameHistorySelectDto : NameHistoryDto, INameHistorySelectDto
    {
    }
}
