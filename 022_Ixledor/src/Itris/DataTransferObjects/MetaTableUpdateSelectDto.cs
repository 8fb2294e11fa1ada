using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IMetaTableUpdateSelectDto" />
    public class MetaTableUpdateSelectDto : MetaTableUpdateDto, IMetaTableUpdateSelectDto
    {
    }
}
