using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IKpiTargetSelectDto" />
    public class KpiTargetSelectDto : KpiTargetDto, IKpiTargetSelectDto
    {
    }
}
