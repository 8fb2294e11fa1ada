using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IListItemSelectDto" />
    public class ListItemSelectDto : ListItemDto, IListItemSelectDto
    {
    }
}
