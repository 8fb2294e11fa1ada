using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMetaTableUpdateSelectDto" />
    public class MetaTableUpdateSelectDto : MetaTableUpdateDto, IMetaTableUpdateSelectDto
    {
    }
}
