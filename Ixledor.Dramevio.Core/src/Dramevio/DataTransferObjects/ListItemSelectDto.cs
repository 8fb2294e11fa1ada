using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IListItemSelectDto" />
    public class ListItemSelectDto : ListItemDto, IListItemSelectDto
    {
    }
}
