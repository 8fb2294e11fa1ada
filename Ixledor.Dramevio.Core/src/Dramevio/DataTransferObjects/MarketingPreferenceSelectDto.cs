using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMarketingPreferenceSelectDto" />
    public class MarketingPreferenceSelectDto : MarketingPreferenceDto, IMarketingPreferenceSelectDto
    {
    }
}
