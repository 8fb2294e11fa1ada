using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="INationalitySelectDto" />
    public class NationalitySelectDto : NationalityDto, INationalitySelectDto
    {
    }
}
