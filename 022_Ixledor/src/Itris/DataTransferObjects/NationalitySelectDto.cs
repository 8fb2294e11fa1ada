using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="INationalitySelectDto" />
    public class NationalitySelectDto : NationalityDto, INationalitySelectDto
    {
    }
}
