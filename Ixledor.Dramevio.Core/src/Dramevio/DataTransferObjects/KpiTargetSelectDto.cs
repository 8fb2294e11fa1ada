using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IKpiTargetSelectDto" />
    public class KpiTargetSelectDto : KpiTargetDto, IKpiTargetSelectDto
    {
    }
}
