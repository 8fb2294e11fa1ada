using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IMarketingPreferenceSelectDto" />
    public class MarketingPreferenceSelectDto : MarketingPreferenceDto, IMarketingPreferenceSelectDto
    {
    }
}
