using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Accounting.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IFeatureSuggestionSelectDto" />
    public class FeatureSuggestionSelectDto : FeatureSuggestionDto, IFeatureSuggestionSelectDto
    {
    }
}
