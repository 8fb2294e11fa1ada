using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.Accounting.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IFeatureSuggestionSelectDto" />
    public class FeatureSuggestionSelectDto : FeatureSuggestionDto, IFeatureSuggestionSelectDto
    {
    }
}
